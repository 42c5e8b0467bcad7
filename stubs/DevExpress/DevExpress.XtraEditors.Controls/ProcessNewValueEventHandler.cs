// Stand-in for the DevExpress type DevExpress.XtraEditors.Controls.ProcessNewValueEventHandler (not served here), written from the callers in this tree: called members only.
namespace DevExpress.XtraEditors.Controls
{
    public delegate void ProcessNewValueEventHandler(object sender, ProcessNewValueEventArgs e);
}
