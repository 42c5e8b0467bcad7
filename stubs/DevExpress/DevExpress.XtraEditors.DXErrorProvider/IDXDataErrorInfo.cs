// Stand-in for the DevExpress type DevExpress.XtraEditors.DXErrorProvider.IDXDataErrorInfo (not served here), written from the callers in this tree: called members only.

namespace DevExpress.XtraEditors.DXErrorProvider
{
    /// <summary>An object that reports its own validation errors.</summary>
    public interface IDXDataErrorInfo
    {
    }
}
