// Stand-in for the DevExpress type DevExpress.XtraGrid.FilterEditor.FilterControlEventHandler (not served here), written from the callers in this tree: called members only.

namespace DevExpress.XtraGrid.FilterEditor
{
    public delegate void FilterControlEventHandler(object sender, FilterControlEventArgs e);
}
