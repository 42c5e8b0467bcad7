namespace Com.Torsatra.ServiceManager.UIComponents.WPF.Items
{
    /// <summary>
    /// An item of a three-state selector (selected, not selected, indeterminate).
    /// </summary>
    public interface IThreeStatesItemViewModel
    {
    }
}
