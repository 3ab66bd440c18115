using System.Collections.Generic;

namespace Vector.CANalyzer.IPNetworkMonitor
{
    #region SOMEIP mesage

    /// <summary>
    /// Interface SOMEIPMessage defines access to a SOME/IP Message on CANoe.
    /// </summary>
    public interface ISOMEIPMessage
    {

        /// <summary>
        /// Source and destination endpoints of the message. Each one gives address, port and
        /// transport protocol details for a diagram node.
        /// </summary>
        INode Source { get; set; }
        INode Destination { get; set; }

        /// <summary>
        /// Read-only reference to the list, so callers add or remove services on it instead of
        /// replacing it.
        /// </summary>
        List<IService> Services { get; }
    }
    #endregion
}
