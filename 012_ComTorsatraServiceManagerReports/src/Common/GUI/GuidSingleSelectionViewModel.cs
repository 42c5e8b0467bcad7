/*
 * Fixes the combo box view model's key type to BLBaseGUID and its items to GuidItemViewModel
 * types, and adds no members of its own.
 */
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Common.GUI
{
    internal abstract class GuidSingleSelectionViewModel<V> : ComboBoxViewModel<BLBaseGUID, V> where V : GuidItemViewModel
    {
        protected GuidSingleSelectionViewModel()
        {
        }
    }
}
