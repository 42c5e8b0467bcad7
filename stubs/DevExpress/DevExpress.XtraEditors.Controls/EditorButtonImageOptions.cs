// Stand-in for the DevExpress type DevExpress.XtraEditors.Controls.EditorButtonImageOptions (not served here), written from the callers in this tree: called members only.
using DevExpress.Utils;

namespace DevExpress.XtraEditors.Controls
{
    /// <summary>The image of an editor button and where it stands.</summary>
    public class EditorButtonImageOptions : ImageOptions
    {
        public ImageLocation Location { get; set; }
    }
}
