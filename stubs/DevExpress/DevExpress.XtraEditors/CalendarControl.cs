// Stand-in for the DevExpress type DevExpress.XtraEditors.CalendarControl (not served here), written from the callers in this tree: called members only.

namespace DevExpress.XtraEditors
{
    public class CalendarControl : BaseControl
    {
    }
}
