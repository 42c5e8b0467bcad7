// Stand-in for the DevExpress type DevExpress.XtraEditors.Controls.ExceptionMode (not served here), written from the callers in this tree: called members only.
namespace DevExpress.XtraEditors.Controls
{
    /// <summary>What happens to an invalid value or row.</summary>
    public enum ExceptionMode
    {
        DisplayError,
        ThrowException,
        NoAction,
        Ignore
    }
}
