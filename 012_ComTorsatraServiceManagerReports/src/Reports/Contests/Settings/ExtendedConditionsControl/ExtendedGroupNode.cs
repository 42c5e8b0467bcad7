using DevExpress.Xpf.Editors.Filtering;
using System.Windows.Controls;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.ExtendedConditionsControl
{
    /// <summary>
    /// Group node without the built-in context menu items.
    /// </summary>
    internal class ExtendedGroupNode : FilterControlGroupNode
    {
        protected override void AddItemsToPopupMenu(ContentControl button)
        {
            // FilterControlGroupNode adds 'Edit rules...' context menu item in this function, so we don't want to call the base implementation
        }
    }
}
