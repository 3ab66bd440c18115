using System.Windows.Controls;

namespace Vector.CANalyzer.Ethernet.NetworkMonitor.Panels
{
    /// <summary>
    /// The list view of the info panel's service lists.
    /// </summary>
    public class MyListView : ListView
    {
    }
}
