// Stand-in for the DevExpress type DevExpress.Utils.Drawing.StyleObjectInfoArgs (not served here), written from the callers in this tree: called members only.

namespace DevExpress.Utils.Drawing
{
    /// <summary>Painter arguments with an appearance.</summary>
    public class StyleObjectInfoArgs : ObjectInfoArgs
    {
        public AppearanceObject Appearance { get; set; } = new AppearanceObject();
    }
}
