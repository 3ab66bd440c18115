using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Vector.CANalyzer;
using Vector.CANalyzer.Ethernet;
using Vector.CANalyzer.Ethernet.NetworkMonitor.GoWPF;
using Vector.CANalyzer.Ethernet.IPNetworkMonitor.Interface;
using Vector.CANalyzer.Ethernet.IPNetworkMonitor.CANoeServices;
using Vector.CANalyzer.IPNetworkMonitor;
using Vector.CANalyzer.Serialization;

namespace Vector.CANalyzer.Ethernet.NetworkMonitor
{
    public partial class MainControl : UserControl
    {
        /// <summary> 
        /// The required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        
        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainControl));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.BtnInfo = new System.Windows.Forms.ToolStripButton();
            this.sortToolStripDropDownBtn = new System.Windows.Forms.ToolStripDropDownButton();
            this.ascendingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.optimizedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.forwardToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.BtnReset = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.Configuration = new System.Windows.Forms.ToolStripButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.myElementHost = new System.Windows.Forms.Integration.ElementHost();
            this.myNetworkMonitor = new Vector.CANalyzer.Ethernet.NetworkMonitor.GoWPF.NetworkMonitor();
            this.toolStrip1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.BtnInfo,
            this.sortToolStripDropDownBtn,
            this.BtnReset,
            this.toolStripSeparator1,
            this.Configuration});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(845, 25);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.TabStop = true;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // BtnInfo
            // 
            this.BtnInfo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.BtnInfo.Image = ((System.Drawing.Image)(resources.GetObject("BtnInfo.Image")));
            this.BtnInfo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.BtnInfo.Name = "BtnInfo";
            this.BtnInfo.Size = new System.Drawing.Size(23, 22);
            this.BtnInfo.Text = global::Vector.CANalyzer.Ethernet.NetworkMonitor.Resource.Resource.STR_SHOW_HIDE_LEGEND;
            this.BtnInfo.Click += new System.EventHandler(this.Info_Click);
            // 
            // sortToolStripDropDownBtn
            // 
            this.sortToolStripDropDownBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.sortToolStripDropDownBtn.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ascendingToolStripMenuItem,
            this.optimizedToolStripMenuItem,
            this.forwardToolStripMenuItem});
            this.sortToolStripDropDownBtn.Image = ((System.Drawing.Image)(resources.GetObject("sortToolStripDropDownBtn.Image")));
            this.sortToolStripDropDownBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.sortToolStripDropDownBtn.Name = "sortToolStripDropDownBtn";
            this.sortToolStripDropDownBtn.Size = new System.Drawing.Size(29, 22);
            this.sortToolStripDropDownBtn.Text = global::Vector.CANalyzer.Ethernet.NetworkMonitor.Resource.Resource.STR_SORT;
            // 
            // ascendingToolStripMenuItem
            // 
            this.ascendingToolStripMenuItem.Image = global::Vector.CANalyzer.Ethernet.NetworkMonitor.Properties.Resources.check;
            this.ascendingToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.White;
            this.ascendingToolStripMenuItem.MergeIndex = 0;
            this.ascendingToolStripMenuItem.Name = "ascendingToolStripMenuItem";
            this.ascendingToolStripMenuItem.Size = new System.Drawing.Size(149, 22);
            this.ascendingToolStripMenuItem.Text = global::Vector.CANalyzer.Ethernet.NetworkMonitor.Resource.Resource.STR_LAYOUT_ASCENDING;
            this.ascendingToolStripMenuItem.Click += new System.EventHandler(this.SortToolStripMenuItem_Click);
            // 
            // optimizedToolStripMenuItem
            // 
            this.optimizedToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.White;
            this.optimizedToolStripMenuItem.MergeIndex = 1;
            this.optimizedToolStripMenuItem.Name = "optimizedToolStripMenuItem";
            this.optimizedToolStripMenuItem.Size = new System.Drawing.Size(149, 22);
            this.optimizedToolStripMenuItem.Text = global::Vector.CANalyzer.Ethernet.NetworkMonitor.Resource.Resource.STR_LAYOUT_OPTIMIZED;
            this.optimizedToolStripMenuItem.Click += new System.EventHandler(this.SortToolStripMenuItem_Click);
            // 
            // forwardToolStripMenuItem
            // 
            this.forwardToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.White;
            this.forwardToolStripMenuItem.MergeIndex = 2;
            this.forwardToolStripMenuItem.Name = "forwardToolStripMenuItem";
            this.forwardToolStripMenuItem.Size = new System.Drawing.Size(149, 22);
            this.forwardToolStripMenuItem.Text = global::Vector.CANalyzer.Ethernet.NetworkMonitor.Resource.Resource.STR_LAYOUT_FORWARD;
            this.forwardToolStripMenuItem.Click += new System.EventHandler(this.SortToolStripMenuItem_Click);
            // 
            // BtnReset
            // 
            this.BtnReset.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.BtnReset.Image = ((System.Drawing.Image)(resources.GetObject("BtnReset.Image")));
            this.BtnReset.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.BtnReset.Name = "BtnReset";
            this.BtnReset.Size = new System.Drawing.Size(23, 22);
            this.BtnReset.Text = global::Vector.CANalyzer.Ethernet.NetworkMonitor.Resource.Resource.STR_RESET;
            this.BtnReset.Click += new System.EventHandler(this.Reset_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // Configuration
            // 
            this.Configuration.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.Configuration.Image = ((System.Drawing.Image)(resources.GetObject("Configuration.Image")));
            this.Configuration.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Configuration.Name = "Configuration";
            this.Configuration.Size = new System.Drawing.Size(23, 22);
            this.Configuration.Text = global::Vector.CANalyzer.Ethernet.NetworkMonitor.Resource.Resource.STR_CONFIGURATION;
            this.Configuration.Click += new System.EventHandler(this.Configuration_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.myElementHost);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 25);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(845, 425);
            this.panel1.TabIndex = 2;
            // 
            // myElementHost
            // 
            this.myElementHost.Dock = System.Windows.Forms.DockStyle.Fill;
            this.myElementHost.Location = new System.Drawing.Point(0, 0);
            this.myElementHost.Name = "myElementHost";
            this.myElementHost.Size = new System.Drawing.Size(845, 425);
            this.myElementHost.TabIndex = 1;
            this.myElementHost.Text = "myElementHost";
            this.myElementHost.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.myElementHost_HelpRequested);

            this.myElementHost.Child = myNetworkMonitor;
            // 
            // MainControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.toolStrip1);
            this.Name = "MainControl";
            this.Size = new System.Drawing.Size(845, 450);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton BtnReset;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Integration.ElementHost myElementHost;
        private System.Windows.Forms.ToolStripButton BtnInfo;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton Configuration;
        private System.Windows.Forms.ToolStripDropDownButton sortToolStripDropDownBtn;
        private System.Windows.Forms.ToolStripMenuItem ascendingToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem optimizedToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem forwardToolStripMenuItem;
    }
}
