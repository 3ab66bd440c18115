using System;
using System.Runtime.Serialization;
using Vector.CANalyzer.Serialization;
using System.Windows.Forms;

namespace Vector.CANalyzer.Ethernet.NetworkMonitor
{
    /// <summary>
    /// Options persisted with the configuration under literal key names. RefreshRate, Spacing and
    /// UniqueName exist since 1.0.0; HideProtocols and UseChannel exist since 1.0.2.
    /// </summary>
    [Serializable]
    [Versionable(1, 0, 2)]
    public class CfgOptions : ISerializable
    {
        // First Option : rate of refresh of the main control
        private int refreshRate;
        /// <summary>
        /// In milliseconds and used directly as the refresh timer interval, so it must be positive.
        /// </summary>
        public int RefreshRate
        {
            get { return refreshRate; }
            set { refreshRate = value; }
        }

        // Second Option : Spacing between node
        private int spacing;
        public int Spacing
        {
            get { return spacing; }
            set { spacing = value; }
        }

        //  Third Option : Name of the CIOC
        private bool uniqueName;
        public bool UniqueName
        {
            get { return uniqueName; }
            set { uniqueName = value; }
        }

        //  Fourth Option : Hide the display of the protocol
        private bool hideProtocols;
        public bool HideProtocols
        {
            get { return hideProtocols; }
            set { hideProtocols = value; }
        }

        //  Final Option : Width of the Panel at the left of the network monitor
        private double panelInfoWidth;
        public double PanelInfoWidth
        {
            get { return panelInfoWidth; }
            set { panelInfoWidth = value; }
        }

        //  Final Option : indicate if the channel are correctly filled
        private bool mUseChannel;
        public bool UseChannel
        {
            get { return mUseChannel; }
            set { mUseChannel = value; }
        }
        
        /// <summary> Constructor CfgOptions </summary>
        public CfgOptions()
        {

            // Set the default value
            RefreshRate = 1000;
            Spacing = 50;
            UniqueName = false ;
            HideProtocols = false;
            UseChannel = false;
        }

        /// <summary> Constructor CfgOptions </summary>
        /// <param name="oSerializationInfo"></param>
        /// <param name="context"></param>
        public CfgOptions(SerializationInfo oSerializationInfo, StreamingContext context)
        {
            // The defaults of the parameterless constructor are not applied here, and fields not
            // read keep 0 or false. For 1.0.0 and 1.0.1 data this leaves HideProtocols and
            // UseChannel false, matching their defaults.
            try
            {
                SerializationVersion version = (SerializationVersion)oSerializationInfo.GetValue(CfgKeys.SerializationVersion.ToString(), typeof(SerializationVersion));

                if (version.IsGreaterOrEqualTo(1, 0, 0))
                {
                    RefreshRate = (int)oSerializationInfo.GetValue("RefreshRate", typeof(int));
                    Spacing = (int)oSerializationInfo.GetValue("Spacing", typeof(int));
                    UniqueName = (bool)oSerializationInfo.GetValue("UniqueName", typeof(bool));
                }

                if (version.IsGreaterOrEqualTo(1, 0, 2))
                {
                    HideProtocols = (bool)oSerializationInfo.GetValue("HideProtocols", typeof(bool));
                    UseChannel = (bool)oSerializationInfo.GetValue("UseChannel", typeof(bool));
                }

            }
            catch (Exception e)
            {
                // A failing read is only reported. The fields after it keep 0 or false.
                MessageBox.Show("Exception: " + e.ToString());
            }

        }

        /// <summary> Getter of the configuration </summary>
        /// <param name="oSerializationInfo"></param>
        /// <param name="oStreamingContext"></param>
        public void GetObjectData(SerializationInfo oSerializationInfo, StreamingContext oStreamingContext)
        {
            // These names must match the ones read in the deserializing constructor.
            oSerializationInfo.AddValue("RefreshRate", RefreshRate);
            oSerializationInfo.AddValue("Spacing", Spacing);
            oSerializationInfo.AddValue("UniqueName", UniqueName);
            oSerializationInfo.AddValue("HideProtocols", HideProtocols);
            oSerializationInfo.AddValue("UseChannel", UseChannel);
        }
    }
}
