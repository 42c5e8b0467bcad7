// Stand-in for the DevExpress type DevExpress.XtraEditors.DXErrorProvider.ValidationFailedEventHandler (not served here), written from the callers in this tree: called members only.
namespace DevExpress.XtraEditors.DXErrorProvider
{
    public delegate void ValidationFailedEventHandler(object sender, ValidationFailedEventArgs e);
}
