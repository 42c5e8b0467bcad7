/*
 * Empty BaseViewModel for places needing a view model without data.
 */
namespace Com.Torsatra.ServiceManager.UIComponents.WPF
{
    public class NullViewModel : BaseViewModel
    {
    }
}
