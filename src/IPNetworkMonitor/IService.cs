using System;
using System.Collections.Generic;

namespace Vector.CANalyzer.IPNetworkMonitor
{
    #region Interface Service

    /// <summary>
    /// Interface IService defines access to a IP Service potentially simulated on CANoe.
    /// </summary>
    public interface IService
    {
        /// <summary>
        /// Raw status bytes of the service. The values appear to match ServiceStatus or
        /// ServiceStatusSD, depending on the message kind.
        /// </summary>
        List<Byte> Status { get; }

        /// <summary>
        /// Meganame or
        /// Identify in the current Message
        /// </summary>
        uint Identifier { get; }

        /// <summary>
        /// Character String of the Identifier
        /// </summary>
        string Name { get; }

        /// <summary>
        /// Version of the Current Message
        /// </summary>
        byte Version { get; }

        /// <summary>
        /// Time in Second 
        /// </summary>
        byte TTL { get; }

        /// <summary>
        /// Client for some RPC reuqest
        /// Session for Event message
        /// </summary>
        int Instance { get; }

        /// <summary>
        /// Free-form option text for the service.
        /// </summary>
        string Option { get; }

        /// <summary>
        /// Settable triple of a string, an int and a byte. It can be reassigned after the service
        /// is built, unlike the other members, which are get-only.
        /// </summary>
        Tuple<String, int, byte> IpPP { get; set; }
    }
    #endregion
}
