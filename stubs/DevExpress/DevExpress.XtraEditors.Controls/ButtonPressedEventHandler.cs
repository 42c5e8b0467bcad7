// Stand-in for the DevExpress type DevExpress.XtraEditors.Controls.ButtonPressedEventHandler (not served here), written from the callers in this tree: called members only.

namespace DevExpress.XtraEditors.Controls
{
    public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);
}
