// Stand-in for the DevExpress type DevExpress.Xpf.Grid.GridRowValidationEventHandler (not served here), written from the callers in this tree: called members only.

namespace DevExpress.Xpf.Grid
{
    public delegate void GridRowValidationEventHandler(object sender, GridRowValidationEventArgs e);
}
