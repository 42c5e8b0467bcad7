// Stand-in for the DevExpress type DevExpress.XtraEditors.Filtering.FilterChangedEventHandler (not served here), written from the callers in this tree: called members only.
namespace DevExpress.XtraEditors.Filtering
{
    public delegate void FilterChangedEventHandler(object sender, FilterChangedEventArgs e);
}
