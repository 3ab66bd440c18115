using Vector.CANalyzer.IPNetworkMonitor;

namespace Vector.CANalyzer.IPNetworkMonitor
{
    #region Interface Nodes

    /// <summary>
    /// Interface INode defines access IP Nodes potentially simulated on CANoe.
    /// </summary>
    public interface INode
    {
        /// <summary>
        /// Gets or sets the MAC Address.
        /// </summary>
        string MACAddress { get; set; }

        /// <summary>
        /// Gets or sets the IP Address.
        /// </summary>
        string IPAddress { get; set; }

        /// <summary>
        /// Gets or sets the VLANID.
        /// </summary>
        string VLANID { get; set; }

        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        string Name { get; set; }

        /// <summary>
        /// Gets or sets the channel.
        /// </summary>
        string Channel { get; set; }

        /// <summary>
        /// Gets or sets the port.
        /// </summary>
        ushort Port { get; set; }

        /// <summary>
        /// Gets or sets the transport protocol.
        /// </summary>
        byte TransportProtocol { get; set; }
    }
    #endregion
}
