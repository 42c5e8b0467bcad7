// Stand-in for the DevExpress type DevExpress.XtraEditors.Controls.ConvertEditValueEventHandler (not served here), written from the callers in this tree: called members only.

namespace DevExpress.XtraEditors.Controls
{
    public delegate void ConvertEditValueEventHandler(object sender, ConvertEditValueEventArgs e);
}
