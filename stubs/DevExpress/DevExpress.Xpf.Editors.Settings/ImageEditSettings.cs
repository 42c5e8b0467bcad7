// Stand-in for the DevExpress type DevExpress.Xpf.Editors.Settings.ImageEditSettings (not served here), written from the callers in this tree: called members only.
namespace DevExpress.Xpf.Editors.Settings
{
    /// <summary>Settings of a cell that shows its value (image bytes) as an image.</summary>
    public class ImageEditSettings : BaseEditSettings
    {
    }
}
