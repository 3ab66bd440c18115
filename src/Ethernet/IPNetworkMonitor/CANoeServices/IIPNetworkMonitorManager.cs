using Northwoods.GoXam.Model;
using System.Collections.Generic;
using System.Windows;
using Vector.CANalyzer.Ethernet.IPNetworkMonitor.Interface;
using Vector.CANalyzer.Ethernet.NetworkMonitor.Collection;

namespace Vector.CANalyzer.Ethernet.IPNetworkMonitor.CANoeServices
{
    /// <summary>
    /// Connects the monitor to CANoe through Register and Unregister, and returns the collected
    /// SOME/IP messages grouped under an int key, each key holding a list of messages.
    /// </summary>
    public interface IIPNetworkMonitorManager
    {
        /// <summary>
        /// Register UIManager on CANoe.
        /// </summary>
        void Register();

        /// <summary>
        /// Unregister UIManager from CANoe.
        /// </summary>
        void Unregister();

        /// <summary>
        /// Get Messages.
        /// </summary>
        Dictionary<int, List<Vector.CANalyzer.IPNetworkMonitor.ISOMEIPMessage>> GetSOMEIPMessage();
    }
}
