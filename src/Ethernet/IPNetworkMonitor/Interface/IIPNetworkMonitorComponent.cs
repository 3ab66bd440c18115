/*
 * Pairs a settable manager that registers with CANoe and supplies SOME/IP messages with a
 * read-only monitor access object.
 */
using Vector.CANalyzer.Ethernet.IPNetworkMonitor.CANoeServices;
using Vector.CANalyzer.IPNetworkMonitor;

namespace Vector.CANalyzer.Ethernet.IPNetworkMonitor.Interface
{
    public interface IIPNetworkMonitorComponent
    {
        IIPNetworkMonitorManager IPNetworkMonitorManager { get; set; }

        IIPNetworkMonitorAccess IPNetworkMonitorAccess { get; }
    }
}
