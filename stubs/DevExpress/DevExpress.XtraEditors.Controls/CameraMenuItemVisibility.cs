// Stand-in for the DevExpress type DevExpress.XtraEditors.Controls.CameraMenuItemVisibility (not served here), written from the callers in this tree: called members only.
namespace DevExpress.XtraEditors.Controls
{
    /// <summary>When a picture editor's menu offers to take a photo.</summary>
    public enum CameraMenuItemVisibility
    {
        Auto,
        Always,
        Never
    }
}
