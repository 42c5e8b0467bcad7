// Stand-in for the DevExpress type DevExpress.XtraEditors.FormIconOptions (not served here), written from the callers in this tree: called members only.
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    /// <summary>The icon of a form.</summary>
    public class FormIconOptions
    {
        private readonly Form form;

        public FormIconOptions(Form form)
        {
            this.form = form;
        }

        public Icon Icon
        {
            get { return form.Icon; }
            set
            {
                if (value != null) form.Icon = value;
            }
        }

        /// <summary>Whether the form shows its icon in the caption.</summary>
        public bool ShowIcon
        {
            get { return formShowIcon; }
            set
            {
                formShowIcon = value;
                if (form != null) form.ShowIcon = value;
            }
        }

        private bool formShowIcon = true;
    }
}
