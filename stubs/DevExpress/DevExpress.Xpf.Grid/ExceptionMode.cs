// Stand-in for the DevExpress type DevExpress.Xpf.Grid.ExceptionMode (not served here), written from the callers in this tree: called members only.

namespace DevExpress.Xpf.Grid
{
    public enum ExceptionMode
    {
        DisplayError,
        ThrowException,
        NoAction,
        Ignore
    }
}
