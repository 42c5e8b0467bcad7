// Stand-in for the DevExpress type DevExpress.XtraEditors.DXErrorProvider.ErrorType (not served here), written from the callers in this tree: called members only.

namespace DevExpress.XtraEditors.DXErrorProvider
{
    public enum ErrorType
    {
        None,
        Default,
        Information,
        Warning,
        Critical,
        User1
    }
}
