// Stand-in for the DevExpress type DevExpress.XtraEditors.SimpleButton (not served here), written from the callers in this tree: called members only.
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraEditors
{
    /// <summary>A push button.</summary>
    public class SimpleButton : BaseButton
    {
        public AppearanceObject Appearance { get; } = new AppearanceObject();

        public DevExpress.XtraEditors.Controls.BorderStyles ButtonStyle { get; set; }

        public ImageLocation ImageLocation { get; set; }

        public DevExpress.Utils.ImageOptions ImageOptions { get; } = new DevExpress.Utils.ImageOptions();

        public DevExpress.Utils.DefaultBoolean ShowFocusRectangle { get; set; }

        public object StyleController { get; set; }

        /// <summary>The tool tip text.</summary>
        public string ToolTip { get; set; }
    }
}
