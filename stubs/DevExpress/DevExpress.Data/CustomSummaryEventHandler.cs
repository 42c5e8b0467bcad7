// Stand-in for the DevExpress type DevExpress.Data.CustomSummaryEventHandler (not served here), written from the callers in this tree: called members only.
namespace DevExpress.Data
{
    public delegate void CustomSummaryEventHandler(object sender, CustomSummaryEventArgs e);
}
