// Stand-in for the DevExpress type DevExpress.XtraEditors.VistaCalendarViewStyle (not served here), written from the callers in this tree: called members only.

namespace DevExpress.XtraEditors
{
    public enum VistaCalendarViewStyle
    {
        Default,
        MonthView,
        YearView,
        YearsGroupView,
        CenturyView
    }
}
