namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC
{
    /// <summary>
    /// Icon of a node of the navigation tree.
    /// </summary>
    public enum NodeIcon
    {
        None,
        Node,
        NTCFolder,
        NTCBookmark,
        User,
        Lock,
        Loading,
        Error
    }
}
