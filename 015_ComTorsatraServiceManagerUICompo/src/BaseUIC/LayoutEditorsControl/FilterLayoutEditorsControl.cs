using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.LayoutEditorsControl {
    /// <summary> Used to build a filter layout for editors. </summary>
    public class FilterLayoutEditorsControl : LayoutEditorsControl {


        /// <summary> Refreshes current date range visible in the layout on time change events. </summary>
        protected override void OnTimeChanged() {
            // A filter shows date ranges, so only the ranges are refreshed, not single dates.
            RefreshDateTimeRanges();
        }

    }
}
