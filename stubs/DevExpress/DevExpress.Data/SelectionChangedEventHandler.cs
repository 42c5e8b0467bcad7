// Stand-in for the DevExpress type DevExpress.Data.SelectionChangedEventHandler (not served here), written from the callers in this tree: called members only.
namespace DevExpress.Data
{
    public delegate void SelectionChangedEventHandler(object sender, SelectionChangedEventArgs e);
}
