using System;
using System.Windows.Forms;
using Vector.CANalyzer;
using Vector.CANalyzer.Ethernet;
using Vector.CANalyzer.Ethernet.NetworkMonitor.GoWPF;
using Vector.CANalyzer.Ethernet.IPNetworkMonitor.Interface;
using Vector.CANalyzer.Ethernet.IPNetworkMonitor.CANoeServices;
using System.Runtime.Serialization;
using Vector.CANalyzer.IPNetworkMonitor;
using Vector.CANalyzer.Serialization;
using Vector.CANalyzer.Ethernet.NetworkMonitor.Panels;

namespace Vector.CANalyzer.Ethernet.NetworkMonitor
{
    [Serializable]
    [Versionable(1, 0, 2)]
    public partial class MainControl : UserControl, IControlProvider, IComponent, IDisposable, ISerializable, IDeactivatableComponent, IMeasurementClient, IIPNetworkMonitorComponent
                                , IIPNetworkMonitorAccess
    {
        #region Class attributes

        private bool mRegistered;

        /// <summary>
        /// Whether StartMeasurement registered with the manager, so that StopMeasurement
        /// unregisters exactly that registration.
        /// </summary>
        private bool mManagerRegistered;
        
        private CfgOptions myOptions;

        public CfgOptions MyOptions
        {
            get { return myOptions; }
            set { myOptions = value; }
        }

        private IIPNetworkMonitorManager mIPNetworkMonitorManager;

        /// <summary>
        /// Is the component registered to receive data ?
        /// </summary>
        public bool Registered
        {
            get { 
                return mRegistered;
            }
            // Disabling the toolbar and the whole control leaves the window inert until data
            // transfer is allowed again.
            set
            {
                mRegistered = value; 
                toolStrip1.Enabled = value;
                this.Enabled = value;
            }
        }

        /// <summary>
        /// Created and hosted by InitializeComponent. The constructors copy it into
        /// mNetworkMonitor, which NetworkMonitor returns.
        /// </summary>
        private GoWPF.NetworkMonitor myNetworkMonitor;

        private GoWPF.NetworkMonitor mNetworkMonitor;

        private int sortIndex;

        private int SortIndex
        {
            get { return sortIndex; }
            set { sortIndex = value; }
        }

        private IApplication mApplication = null;
        private Timer mTimer = new Timer();
        #endregion Class attributes

        #region Constructors

        /// <summary>
        /// Constructor MainControl
        /// </summary>
        /// <param name="app">Application</param>
        public MainControl(IApplication app)
        {
            // Init graph controls etc.
            InitializeComponent();

            mApplication = app;
            // Must follow InitializeComponent, which creates myNetworkMonitor. Before that the
            // field is null.
            this.NetworkMonitor = myNetworkMonitor;
            MyOptions = new CfgOptions();
            // The view holds this same CfgOptions instance, so values ApplyOptions writes into
            // MyOptions are what the view reads.
            this.NetworkMonitor.MyOptions = MyOptions;

            // The window starts disabled until AllowDataTransfert(true) is called.
            Registered = false;

            // Must come after MyOptions is set, because InitializeTimer reads
            // MyOptions.RefreshRate.
            FinishInit();
        }

        /// <summary>
        /// Constructor MainControl
        /// </summary>
        /// <param name="oSerializationInfo">Serialization Info</param>
        /// <param name="context">Serialization context</param>
        protected MainControl(SerializationInfo oSerializationInfo, StreamingContext context)
        {
            try
            {
                SerializationVersion version = (SerializationVersion)oSerializationInfo.GetValue(CfgKeys.SerializationVersion.ToString(), typeof(SerializationVersion));
                InitializeComponent();

                if (version.IsGreaterOrEqualTo(1, 0, 0))
                {
                    mApplication = (IApplication)oSerializationInfo.GetValue("App", typeof(IApplication));
                    this.NetworkMonitor = myNetworkMonitor;
                    // Start from defaults and apply the saved options through ApplyOptions below.
                    // Each saved value that differs from its default then also updates the timer
                    // or the view. Values equal to the default trigger no view call.
                    MyOptions = new CfgOptions();
                    CfgOptions cfgOption = (CfgOptions)oSerializationInfo.GetValue("CfgOptions", typeof(CfgOptions));
                    // Also enables or disables the toolbar and the control, as in the Registered
                    // setter.
                    Registered = (bool)oSerializationInfo.GetValue(CfgKeys.IsRegistered.ToString(), typeof(bool));

                    // Width of the info panel
                    if (version.IsGreaterOrEqualTo(1, 0, 1))
                    {
                        // Written by every GetObjectData, but only read back for data of version
                        // 1.0.1 or later.
                        this.NetworkMonitor.PanelInfoWidth = ((Tuple<double, double>)oSerializationInfo.GetValue(CfgKeys.PanelInfoWidth.ToString(), typeof(Tuple<double, double>)));
                        BtnInfo.Checked = (bool)oSerializationInfo.GetValue(CfgKeys.Legend.ToString(), typeof(bool));
                        // The button state comes from the saved value. SetLegend's return value is
                        // not used here, unlike in Info_Click.
                        if (BtnInfo.Checked)
                        {
                            this.NetworkMonitor.SetLegend();
                        }

                        // Expander expand/collapse state
                        this.NetworkMonitor.PanelInfoExpanderStatus = (Tuple<bool, bool>)oSerializationInfo.GetValue(CfgKeys.Expander.ToString(), typeof(Tuple<bool, bool>));
                    }

                    // Sort the nodes
                    if (version.IsGreaterOrEqualTo(1, 0, 2))
                    {
                        // Older data keeps the designer state: SortIndex 0 and the check on the
                        // first item, with no SortLayout call.
                        SelectSortItem((int)oSerializationInfo.GetValue(CfgKeys.SortIndex.ToString(), typeof(int)));
                    }

                    // Assigned after the legend and sort steps above, so those run before this
                    // assignment.
                    this.NetworkMonitor.MyOptions = MyOptions;
                    ApplyOptions(cfgOption);
                }
                else
                {
                    // Data older than 1.0.0 restores nothing but default options, which the view
                    // shares as in the other constructor.
                    this.NetworkMonitor = myNetworkMonitor;
                    MyOptions = new CfgOptions();
                    this.NetworkMonitor.MyOptions = MyOptions;
                }

                FinishInit();
            }
            catch (Exception e)
            {
                // Any failure is only shown in a message box. The steps after the failing read,
                // including FinishInit, do not run.
                System.Windows.Forms.MessageBox.Show("Exception: " + e.ToString());
            }
        }

        /// <summary>
        /// Called when the constructors are finished
        /// </summary>
        private void FinishInit()
        {
            this.Text = Resource.Resource.STR_WINDOW_TITLE;
            this.MinimumSize = new System.Drawing.Size(800, 330);
                        
            // Relies on MyOptions already being set by both constructors.
            InitializeTimer();

            IsMeasurementStarted = false;
        }
        #endregion Constructors

        #region Properties

        /// <summary>
        /// Implementation of the function getObjectData to serialize the component
        /// </summary>
        /// <param name="oSerializationInfo"></param>
        /// <param name="oStreamingContext"></param>
        public void GetObjectData(System.Runtime.Serialization.SerializationInfo oSerializationInfo, System.Runtime.Serialization.StreamingContext oStreamingContext)
        {
            // The deserializing constructor reads App and CfgOptions by the literal names "App"
            // and "CfgOptions", so these keys must keep producing those strings.
            oSerializationInfo.AddValue(CfgKeys.App.ToString(), mApplication);
            oSerializationInfo.AddValue(CfgKeys.IsRegistered.ToString(), Registered);
            oSerializationInfo.AddValue(CfgKeys.CfgOptions.ToString(), MyOptions);
            oSerializationInfo.AddValue(CfgKeys.PanelInfoWidth.ToString(), this.NetworkMonitor.PanelInfoWidth);
            oSerializationInfo.AddValue(CfgKeys.Legend.ToString(), BtnInfo.Checked);
            oSerializationInfo.AddValue(CfgKeys.Expander.ToString(), this.NetworkMonitor.PanelInfoExpanderStatus);
            // Read back only when the saved version is 1.0.2 or later.
            oSerializationInfo.AddValue(CfgKeys.SortIndex.ToString(), SortIndex);
        }

        /// <summary>
        /// Diactivate or activate a Component 
        /// Has to be implemented to receive all the method init,start, stop
        /// </summary>
        private bool deactivated;

        /// <summary>
        /// When true, timer ticks still occur but no data is requested.
        /// </summary>
        public bool Deactivated
        {
            get
            {
                return deactivated;
            }
            set
            {
                deactivated = value;
            }
        }

        public System.Windows.Forms.Control Control
        {
            get { return this; }
        }

        /// <summary> Clean up any resources being used.
        /// 
        /// </summary>
        public new void Dispose()
        {
            Dispose(true);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing)
            {
                // Stops the timer too, so no tick reaches the disposed view.
                mTimer.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion Properties

        #region Initialize methods

        /// <summary>
        /// Initialization of the timer to trigger the MetricComponentUpdater
        /// </summary>
        private void InitializeTimer()
        {
            // The interval is in milliseconds, so the default RefreshRate of 1000 gives one tick
            // per second. A Windows Forms timer rejects values of zero or less.
            mTimer.Interval = MyOptions.RefreshRate;
            // Subscribed once per construction. A second FinishInit call would make each tick run
            // the handler twice.
            mTimer.Tick += new EventHandler(TimerElapsed);
        }
        #endregion Initialize methods

        #region IMeasurementClient implementation

        /// <summary>
        /// For future use
        /// </summary>
        public void InitMeasurement()
        {
        }

        private bool mIsStarted;
        /// <summary>
        /// Defines wheter measurement is started or not
        /// </summary>
        public bool IsMeasurementStarted
        {
            get { return mIsStarted; }
            set { mIsStarted = value; }
        }

        /// <summary>
        /// Starts the measurement for this CANoe component. In this function you can
        /// start all services required by your component
        /// </summary>
        public void StartMeasurement()
        {
            // Registration with the manager happens only here. Changing Registered during a
            // measurement neither registers nor unregisters.
            mManagerRegistered = Registered;
            if(Registered) IPNetworkMonitorManager.Register();
            this.NetworkMonitor.StartMeasurement();
            // Unless Deactivated is set, every tick calls IPNetworkMonitorManager, so it must be
            // assigned before this point.
            mTimer.Start();
            this.IsMeasurementStarted = true;
        }

        /// <summary>
        /// Stops the measurement for this CANoe component. In this function you can
        /// stop all services required by your component
        /// </summary>
        public void StopMeasurement()
        {
            // Stopped before the last poll so that no further tick follows the final data
            // request. StartMeasurement starts the timer whether registered or not.
            mTimer.Stop();
            if (mManagerRegistered)
            {
                IPNetworkMonitorManager.Unregister();
                // Last Demand of data
                this.NetworkMonitor.TimerElapsed(mTimer.Interval, IPNetworkMonitorManager.GetSOMEIPMessage());
            }
            this.IsMeasurementStarted = false;
        }

        /// <summary>
        /// For future use
        /// </summary>
        public void EndMeasurement()
        {
        }

        /// <summary>
        /// Shows the help page when help is requested
        /// </summary>
        /// <returns></returns>
        bool IMeasurementClient.HelpRequested()
        {
            ShowHelpPage();
            return true;
        }

        #endregion IMeasurementClient implementation

        #region IIPNetworkMonitorComponent implementation
        public GoWPF.NetworkMonitor NetworkMonitor
        {
            get { return mNetworkMonitor; }
            set { mNetworkMonitor = value; }
        }
        #endregion IIPNetworkMonitorComponent implementation

        #region Buttons events

        /// <summary>
        /// Event called when we reset the logger
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Reset_Click(object sender, EventArgs e)
        {
            this.NetworkMonitor.Reset();
        }

        private void SortToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // MergeIndex doubles as the layout index passed to SortLayout: 0, 1 and 2 for the
            // three items set in the designer.
            ToolStripItem tsItem = sender as ToolStripItem;
            if (tsItem != null)
            {
                SelectSortItem(tsItem.MergeIndex);
            }
        }

        /// <summary>
        /// Sets the layout, remembers it for saving, and moves the check image to the item with the
        /// same MergeIndex. An index matching no item clears every check.
        /// </summary>
        private void SelectSortItem(int index)
        {
            this.NetworkMonitor.SortLayout(index);
            SortIndex = index;
            foreach (ToolStripItem tsItem in sortToolStripDropDownBtn.DropDownItems)
            {
                if (index == tsItem.MergeIndex)
                {
                    tsItem.Image = global::Vector.CANalyzer.Ethernet.NetworkMonitor.Properties.Resources.check;
                }
                else
                {
                    tsItem.Image = null;
                }
            }
        }

        /// <summary>
        /// Event called when we click on the legend button
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Info_Click(object sender, EventArgs e)
        {
            // The button state follows what SetLegend returns, keeping it in step with the view.
            BtnInfo.Checked = this.NetworkMonitor.SetLegend();
        }

        /// <summary>
        /// Action done at each elapsed trigger of the MetricComponentUpdater
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TimerElapsed(object sender, EventArgs e)
        {
            if (!Deactivated)
            {
                this.NetworkMonitor.TimerElapsed(mTimer.Interval, IPNetworkMonitorManager.GetSOMEIPMessage());
            }

            // Calling Start on a running Windows Forms timer leaves it running without resetting
            // the interval.
            mTimer.Start();
        }

        private void Configuration_Click(object sender, EventArgs e)
        {
            // Modal dialog. OK applies the options via ApplyOptions before closing; Cancel applies
            // nothing.
            ConfigurationOption option = new ConfigurationOption(this);
            option.ShowDialog(this);
            // A form shown with ShowDialog is not disposed when it closes, so it is disposed here.
            option.Dispose();
        }
        #endregion Buttons events

        #region Configuration

        /// <summary>
        /// Copies only the fields that differ into MyOptions and pushes each change to the timer or
        /// the view. Because the view shares MyOptions, passing MyOptions itself would find no
        /// difference and apply nothing.
        /// </summary>
        internal void ApplyOptions(CfgOptions newOptions)
        {
            if (MyOptions.RefreshRate != newOptions.RefreshRate)
            {
                // Apply modifications requested by user
                MyOptions.RefreshRate = newOptions.RefreshRate;
                // Timer event MetricUpdater
                mTimer.Interval = MyOptions.RefreshRate;
            }
            if (MyOptions.Spacing != newOptions.Spacing)
            {
                // Apply modifications requested by user
                MyOptions.Spacing = newOptions.Spacing;
                // Spacing between IP Communication Controller
                this.NetworkMonitor.SetSpacing(newOptions.Spacing);
            }

            if (MyOptions.UniqueName != newOptions.UniqueName)
            {
                // Apply modifications requested by user
                MyOptions.UniqueName = newOptions.UniqueName;
                this.NetworkMonitor.RefreshNodeName();
            }

            if (MyOptions.HideProtocols != newOptions.HideProtocols)
            {
                // Apply modifications requested by user
                MyOptions.HideProtocols = newOptions.HideProtocols;
                this.NetworkMonitor.HideGridProtocols(MyOptions.HideProtocols);
            }

            if (MyOptions.UseChannel != newOptions.UseChannel)
            {
                // Apply modifications requested by user
                MyOptions.UseChannel = newOptions.UseChannel;
                this.NetworkMonitor.UseChannel(MyOptions.UseChannel);
            }
        }
        #endregion  Configuration

        #region IIPNetworkMonitorAccess Members

        public IIPNetworkMonitorAccess IPNetworkMonitorAccess
        {
            get { return this; }
        }

        public void AllowDataTransfert(bool activate)
        {
            // Only enables or disables the window. Registration with the manager follows at the
            // next StartMeasurement.
            Registered = activate;
        }

        public bool IsRegistered()
        {
            return Registered;
        }

        public IIPNetworkMonitorManager IPNetworkMonitorManager
        {
            get
            {
                return mIPNetworkMonitorManager;
            }
            set
            {
                mIPNetworkMonitorManager = value;
            }
        }

        #endregion

        #region Help Events
        private void myElementHost_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            ShowHelpPage();
        }
        private void Help_Click(object sender, EventArgs e)
        {
            ShowHelpPage();
        }


        public void ShowHelpPage()
        {
            // mApplication stays null after deserializing data older than 1.0.0.
            if (null != mApplication)
            {
                mApplication.ShowHelp(662);
            }
        }
        #endregion

    }
}
