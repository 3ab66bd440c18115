/*
 * A modal dialog for editing a MainControl's options. It fills a hosted Options panel from the
 * control's current CfgOptions and opens at the control's top-left screen corner. OK passes the
 * panel's values to MainControl.ApplyOptions. Cancel, which is also the Escape key through
 * CancelButton, closes without applying anything.
 */
using Vector.CANalyzer.Ethernet.NetworkMonitor.GoWPF;

namespace Vector.CANalyzer.Ethernet.NetworkMonitor.Panels
{
    using System;
    using System.Drawing;
    using System.ComponentModel;
    using System.Windows.Forms;

    /// <summary> Class ConfigurationOption </summary>
    public class ConfigurationOption : System.Windows.Forms.Form
    {	
        /// <summary> Data member </summary>
        private System.Windows.Forms.Integration.ElementHost elementHost1;
        /// <summary> Data member </summary>
        private Options optionPanel;
        
        /// <summary> Data member </summary>
        private Button btnOK;
        /// <summary> Data member </summary>
        private Button btnCancel;

        /// <summary> The required designer variable. </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> Constructor Options </summary>
        public ConfigurationOption(MainControl mainControl)
		{
			InitializeComponent();
            Source = mainControl;
            
            this.Text = Vector.CANalyzer.Ethernet.NetworkMonitor.Resource.Resource.STR_CONFIGURATION;

            // While a measurement runs, the channel checkbox is disabled, so the channel setting
            // can only be edited between measurements.
            if (mainControl.IsMeasurementStarted)
            {
                optionPanel.cbChannel.IsEnabled = false;
            }

            optionPanel.InitializeValues(mainControl.MyOptions);

            // Compute the location of the configuration box of dialog
            Point p = Source.PointToScreen(Point.Empty);
            // Manual placement makes the Left and Top set below take effect.
            this.StartPosition = FormStartPosition.Manual;
            this.Left = p.X;
            this.Top = p.Y;
		}

        /// <summary> The source of the options </summary>
        public MainControl Source { get; set; }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // ApplyOptions copies only the fields that differ. For example, changing the refresh
            // rate from 1000 to 500 resets the timer interval, while an unchanged spacing leaves
            // the layout alone.
            Source.ApplyOptions(optionPanel.GetOptions());
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfigurationOption));
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.elementHost1 = new System.Windows.Forms.Integration.ElementHost();
            this.optionPanel = new Vector.CANalyzer.Ethernet.NetworkMonitor.Panels.Options();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(106, 282);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = global::Vector.CANalyzer.Ethernet.NetworkMonitor.Resource.Resource.STR_OK;
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(197, 282);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = global::Vector.CANalyzer.Ethernet.NetworkMonitor.Resource.Resource.STR_CANCEL;
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // elementHost1
            // 
            this.elementHost1.AutoSize = true;
            this.elementHost1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.elementHost1.Location = new System.Drawing.Point(0, 0);
            this.elementHost1.Name = "elementHost1";
            this.elementHost1.Size = new System.Drawing.Size(284, 317);
            this.elementHost1.TabIndex = 3;
            this.elementHost1.Text = "elementHost1";
            this.elementHost1.Child = this.optionPanel;
            // 
            // ConfigurationOption
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(284, 317);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.elementHost1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ConfigurationOption";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		#endregion
	}
}
