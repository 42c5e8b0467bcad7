namespace Com.Torsatra.ServiceManager.UIComponents.WPF.Items
{
    /// <summary>
    /// A three-state selector over a list of items of type T.
    /// </summary>
    public interface IThreeStatesItemsListViewModel<T>
    {
    }
}
