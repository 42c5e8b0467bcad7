// Stand-in for the DevExpress type DevExpress.XtraEditors.CustomItemDisplayTextEventHandler (not served here), written from the callers in this tree: called members only.
namespace DevExpress.XtraEditors
{
    public delegate void CustomItemDisplayTextEventHandler(object sender, CustomItemDisplayTextEventArgs e);
}
