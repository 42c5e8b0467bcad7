using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.LayoutEditorsControl {
    /// <summary> Used to build a card layout for editors. </summary>
    public class CardLayoutEditorsControl : LayoutEditorsControl {

        /// <summary> Space between a label in the layout and the associated control. </summary>
        const int TEXT_TO_CONTROL_DISTANCE = 30;


        /// <summary> Constructs and initializes an empty layout in wizard layout mode. </summary>
        public CardLayoutEditorsControl() : base(TEXT_TO_CONTROL_DISTANCE, true) {
        }


        /// <summary> Refreshes current date and time visible in the layout on time change events. </summary>
        protected override void OnTimeChanged() {
            // A card shows single dates and times, so only those are refreshed; date ranges are
            // left to the filter layout.
            RefreshDateTimes();
        }

    }
}
