namespace Com.Torsatra.ServiceManager.UIComponents.WPF.GroupedSelector
{
    /// <summary>
    /// A selector over a tree of grouped items.
    /// </summary>
    public interface IGroupedSelectorViewModel
    {
    }
}
