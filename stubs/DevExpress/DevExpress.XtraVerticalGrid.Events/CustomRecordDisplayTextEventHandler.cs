// Stand-in for the DevExpress type DevExpress.XtraVerticalGrid.Events.CustomRecordDisplayTextEventHandler (not served here), written from the callers in this tree: called members only.
namespace DevExpress.XtraVerticalGrid.Events
{
    public delegate void CustomRecordDisplayTextEventHandler(object sender, CustomRecordDisplayTextEventArgs e);
}
