namespace Vector.CANalyzer.Ethernet.NetworkMonitor
{
    /// <summary>
    /// Keys of the saved configuration: each member's name, from ToString(), is the key.
    /// </summary>
    public enum CfgKeys
    {
        SerializationVersion,
        App,
        IsRegistered,
        CfgOptions,
        PanelInfoWidth,
        Legend,
        Expander,
        SortIndex
    }
}
