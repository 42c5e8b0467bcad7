// Stand-in for the DevExpress type DevExpress.XtraEditors.Controls.InvalidValueExceptionEventHandler (not served here), written from the callers in this tree: called members only.
namespace DevExpress.XtraEditors.Controls
{
    public delegate void InvalidValueExceptionEventHandler(object sender, InvalidValueExceptionEventArgs e);
}
