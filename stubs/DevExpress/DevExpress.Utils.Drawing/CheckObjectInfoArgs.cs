// Stand-in for the DevExpress type DevExpress.Utils.Drawing.CheckObjectInfoArgs (not served here), written from the callers in this tree: called members only.
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils.Drawing
{
    /// <summary>What a check box painter draws: the box's place, check state and state.</summary>
    public class CheckObjectInfoArgs : StyleObjectInfoArgs
    {
        public Rectangle GlyphRect { get; set; }

        public Rectangle CaptionRect { get; set; }

        public CheckState CheckState { get; set; }

        public ObjectState State { get; set; }

        public DevExpress.XtraEditors.Controls.CheckStyles CheckStyle { get; set; }

        public Image PictureChecked { get; set; }

        public Image PictureUnchecked { get; set; }

        public Image PictureGrayed { get; set; }
    }
}
