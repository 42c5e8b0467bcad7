// Stand-in for the DevExpress type DevExpress.XtraEditors.XtraUserControl (not served here), written from the callers in this tree: called members only.
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    /// <summary>A skinned user control.</summary>
    public class XtraUserControl : UserControl
    {
        public DevExpress.Utils.AppearanceObject Appearance { get; } = new DevExpress.Utils.AppearanceObject();
    }
}
