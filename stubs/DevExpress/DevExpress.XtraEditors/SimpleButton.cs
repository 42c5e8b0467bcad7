// Stand-in for the DevExpress type DevExpress.XtraEditors.SimpleButton (not served here), written from the callers in this tree: called members only.
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraEditors
{
    /// <summary>A push button.</summary>
    public class SimpleButton : Button
    {
        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }
}
