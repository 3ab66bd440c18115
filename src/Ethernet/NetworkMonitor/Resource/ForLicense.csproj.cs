/*
 * Empty WPF Application subclass in the resource namespace, declaring no members.
 */
namespace Vector.CANalyzer.Ethernet.NetworkMonitor.Resource
{
    public class ForLicense : System.Windows.Application
    {
    }
}
