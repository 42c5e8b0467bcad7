/*
 * Extends the GUID-keyed item view model with two get-only flags, IsSelectable and IsAllItem. Both
 * are fixed at construction and default to false.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Items;

namespace Com.Torsatra.ServiceManager.Reports.Common.GUI
{
    internal class GuidItemViewModel : ItemViewModel<BLBaseGUID>
    {
        public GuidItemViewModel(BLBaseGUID key, string value, bool editable = true, bool enabled = true,
            bool isSelectable = false, bool isAllItem = false)
            : base(key, value, editable, enabled)
        {
            IsSelectable = isSelectable;
            IsAllItem = isAllItem;
        }

        public bool IsSelectable { get; }

        public bool IsAllItem { get; }
    }
}
