// Stand-in for the DevExpress type DevExpress.XtraEditors.DXErrorProvider.ErrorInfo (not served here), written from the callers in this tree: called members only.
namespace DevExpress.XtraEditors.DXErrorProvider
{
    /// <summary>An error text and its kind, filled by an <see cref="IDXDataErrorInfo"/>.</summary>
    public class ErrorInfo
    {
        public string ErrorText { get; set; }

        public ErrorType ErrorType { get; set; }
    }
}
