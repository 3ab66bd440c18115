namespace Vector.CANalyzer.IPNetworkMonitor
{
    #region IIPNetworkMonitorAccess

    /// <summary>
    /// The IIPNetworkMonitorAccess provides access to a hidden interface of the IP Network monitor that allows invoking methods.
    /// It is not part of the CANoe API and only for the internal use:
    /// in NetworkMonitor: to get information if CANoe is registered and callback for data transfer.
    /// </summary>
    public interface IIPNetworkMonitorAccess
    {
        /// <summary>
        /// Method to get information whether CANoe is registered to use IPNetworkMonitor or not.
        /// </summary>
        /// <returns>bool - indicates CANoe is registered or not.</returns>
        bool IsRegistered();

        /// <summary>
        /// This method allow keeping data safe while updating IP Network Monitor.
        /// </summary>
        /// <param name="value">bool - allow data transfert.</param>
        void AllowDataTransfert(bool value);
    }
    #endregion
}
