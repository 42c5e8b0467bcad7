/*
 * Tool item whose ToolItems hold its child items; the template selector maps it to
 * SubItemTemplate, and TreeNavigatorViewModel uses one as its Actions menu.
 */
using System.Collections.ObjectModel;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.TooItems
{
    /// <summary>
    /// Some "tool" with subcontainer.
    /// </summary>
    public class PopUpToolItemViewModel : ToolItem
    {
        public PopUpToolItemViewModel(string name):base(name)
        {
            ToolItems = new ObservableCollection<BaseToolItemViewModel>();
        }

        public ObservableCollection<BaseToolItemViewModel> ToolItems { get; }
    }
}
