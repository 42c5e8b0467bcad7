namespace Com.Torsatra.ServiceManager.UIComponents.WPF.Items
{
    /// <summary>
    /// A selector over a list of items of type T.
    /// </summary>
    public interface IItemsListViewModel<T>
    {
    }
}
