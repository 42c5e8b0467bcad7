// Stand-in for the DevExpress type DevExpress.XtraEditors.ListBoxDrawItemEventHandler (not served here), written from the callers in this tree: called members only.
namespace DevExpress.XtraEditors
{
    public delegate void ListBoxDrawItemEventHandler(object sender, ListBoxDrawItemEventArgs e);
}
