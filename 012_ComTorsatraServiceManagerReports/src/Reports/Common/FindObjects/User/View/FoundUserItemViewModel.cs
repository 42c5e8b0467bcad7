/*
 * Display fields for one found user; only subclasses set them, through protected setters, as
 * FoundUserViewModel does.
 */
using Com.Torsatra.ServiceManager.UIComponents.WPF;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.User.View
{
    public class FoundUserItemViewModel : BaseViewModel
    {
        public string TypeString { get; protected set; }
        public string Name { get; protected set; }
        public string FullName { get; protected set; }
        public string Face { get; protected set; }
    }
}
