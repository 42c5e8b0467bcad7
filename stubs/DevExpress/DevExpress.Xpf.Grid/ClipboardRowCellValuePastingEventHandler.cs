// Stand-in for the DevExpress type DevExpress.Xpf.Grid.ClipboardRowCellValuePastingEventHandler (not served here), written from the callers in this tree: called members only.
namespace DevExpress.Xpf.Grid
{
    public delegate void ClipboardRowCellValuePastingEventHandler(object sender, ClipboardRowCellValuePastingEventArgs e);
}
