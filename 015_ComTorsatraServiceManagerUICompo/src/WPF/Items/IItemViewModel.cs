namespace Com.Torsatra.ServiceManager.UIComponents.WPF.Items
{
    /// <summary>
    /// An item row of a selector list or tree.
    /// </summary>
    public interface IItemViewModel
    {
    }
}
