/*
 * Boolean toggle-switch editor; change tracking and the initial-value comparison come entirely
 * from its base class.
 */
namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.LayoutItems.Value.ToggleSwitch
{
    public class ToggleSwitchLayoutItemValueViewModel : SimpleValueLayoutItemValueViewModel<bool>
    {
        public ToggleSwitchLayoutItemValueViewModel()
        {
        }
    }
}
