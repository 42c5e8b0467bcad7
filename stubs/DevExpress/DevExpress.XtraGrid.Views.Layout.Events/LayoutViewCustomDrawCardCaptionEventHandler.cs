// Stand-in for the DevExpress type DevExpress.XtraGrid.Views.Layout.Events.LayoutViewCustomDrawCardCaptionEventHandler (not served here), written from the callers in this tree: called members only.

namespace DevExpress.XtraGrid.Views.Layout.Events
{
    public delegate void LayoutViewCustomDrawCardCaptionEventHandler(object sender, LayoutViewCustomDrawCardCaptionEventArgs e);
}
