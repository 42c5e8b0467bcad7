namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.GridNavigators
{
    /// <summary>
    /// A saved layout of a report view, kept in the table preferences.
    /// </summary>
    public interface IStoreLayout
    {
    }
}
