// Stand-in for the DevExpress type DevExpress.XtraEditors.XtraForm (not served here), written from the callers in this tree: called members only.
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraEditors
{
    /// <summary>A skinned form: a plain Windows Forms form with an appearance.</summary>
    public class XtraForm : Form
    {
        public AppearanceObject Appearance { get; } = new AppearanceObject();

        /// <summary>The form's icon settings; the icon set here is the form's icon.</summary>
        public FormIconOptions IconOptions => iconOptions ?? (iconOptions = new FormIconOptions(this));

        private FormIconOptions iconOptions;
    }
}
