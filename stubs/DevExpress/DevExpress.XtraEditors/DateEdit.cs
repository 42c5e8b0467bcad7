// Stand-in for the DevExpress type DevExpress.XtraEditors.DateEdit (not served here), written from the callers in this tree: called members only.

namespace DevExpress.XtraEditors
{
    public class DateEdit : PopupBaseEdit
    {
    }
}
