// Stand-in for the DevExpress type DevExpress.XtraVerticalGrid.Events.CustomDataEventHandler (not served here), written from the callers in this tree: called members only.
namespace DevExpress.XtraVerticalGrid.Events
{
    public delegate void CustomDataEventHandler(object sender, CustomDataEventArgs e);
}
