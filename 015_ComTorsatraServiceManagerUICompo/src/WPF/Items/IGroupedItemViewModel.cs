namespace Com.Torsatra.ServiceManager.UIComponents.WPF.Items
{
    /// <summary>
    /// A group row of a selector tree, holding items of type T.
    /// </summary>
    public interface IGroupedItemViewModel<T>
    {
    }
}
