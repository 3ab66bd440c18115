using System.Windows.Controls;

namespace Vector.CANalyzer.Ethernet.NetworkMonitor.Panels
{
    public partial class Options: UserControl
    {
        /// <summary>
        /// Get refresh rate value
        /// </summary>
        /// <returns>
        ///     Refresh rate value
        /// </returns>
        public int RefreshRate
        {
            // Reads the slider after snapping, so the value is a whole multiple of 100 between 100
            // and 5000; the cast to int drops no fraction.
            get
            {
                // The named field is null until InitializeComponent has run, so a read made before
                // then falls back to the default.
                if (null != sliderRefreshRate)
                {
                    return (int)sliderRefreshRate.Value;
                }

                // Matches the slider's Value="1000" in the XAML, so a read before or after load
                // gives the same default; keep both in step.
                return 1000;
            }
        }

        /// <summary>
        /// Get spacing value
        /// </summary>
        /// <returns>
        ///     Spacing value
        /// </returns>
        public int Spacing
        {
            // Snapping with a tick step of 1 keeps the value whole, between 10 and 200.
            get
            {
                if (null != sliderSpacing)
                {
                    return (int)sliderSpacing.Value;
                }

                // Matches the slider's Value="50" in the XAML; change both together.
                return 50;
            }
        }

        /// <summary>
        /// Get unique name value
        /// </summary>
        /// <returns>
        ///     Unique name value
        /// </returns>
        public bool UniqueName
        {
            get
            {
                if (null != cbUniqueName)
                {
                    // IsChecked is a nullable bool; the indeterminate state (null) is read as
                    // false, the same as an unloaded box.
                    if (cbUniqueName.IsChecked.HasValue)
                        return cbUniqueName.IsChecked.Value;
                }

                return false;
            }
        }

        /// <summary>
        /// Get hide protocols value
        /// </summary>
        /// <returns>
        ///     Hide protocols value
        /// </returns>
        public bool HideProtocols
        {
            get
            {
                if (null != cbHideProtocols)
                {
                    // An indeterminate or missing box reads as false, so protocols stay shown
                    // unless the box is plainly checked.
                    if (cbHideProtocols.IsChecked.HasValue)
                        return cbHideProtocols.IsChecked.Value;
                }

                return false;
            }
        }

        /// <summary>
        /// Get use channel value
        /// </summary>
        /// <returns>
        ///     Use channel value
        /// </returns>
        public bool UseChannel
        {
            get
            {
                if (null != cbChannel)
                {
                    // An indeterminate or missing box reads as false.
                    if (cbChannel.IsChecked.HasValue)
                        return cbChannel.IsChecked.Value;
                }

                return false;
            }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public Options()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Initializes the values
        /// </summary>
        /// <param name="currentValues">Current values</param>
        public void InitializeValues(CfgOptions currentValues)
        {
            // currentValues must not be null, since every branch reads from it. Slider values
            // outside 100 to 5000 or 10 to 200 are coerced into range by the Slider, so a later
            // read may differ from what was passed in.
            if (null != sliderRefreshRate)
                sliderRefreshRate.Value = currentValues.RefreshRate;

            if (null != sliderSpacing)
                sliderSpacing.Value = currentValues.Spacing;

            if (null != cbUniqueName)
                cbUniqueName.IsChecked = currentValues.UniqueName;

            if (null != cbHideProtocols)
                cbHideProtocols.IsChecked = currentValues.HideProtocols;

            if (null != cbChannel)
                cbChannel.IsChecked = currentValues.UseChannel;
        }

        /// <summary>
        /// Retrieve the options
        /// </summary>
        /// <returns>
        ///     Retrieved options
        /// </returns>
        internal CfgOptions GetOptions()
        {
            // Each field is read through the properties above, so unloaded or indeterminate
            // controls yield the same defaults as a direct read.
            CfgOptions retVal = new CfgOptions
            {
                RefreshRate  = RefreshRate,
                Spacing      = Spacing,
                UniqueName   = UniqueName,
                HideProtocols = HideProtocols,
                UseChannel = UseChannel
            };

            return retVal;
        }
    }
}
