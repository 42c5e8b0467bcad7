/*
 * Combines a name editor and a multi-line description editor into one control and exposes their
 * text as MedalName and Description. Edits in either box raise OnChanged through EditValueChanged,
 * with this control as the sender. IsEmpty checks only the name, so a control holding just a
 * description still counts as empty.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.PlayerAwards
{
    public partial class MedalDescriptionControl : XtraUserControl
    {
        public event EventHandler OnChanged;

        public MedalDescriptionControl()
        {
            InitializeComponent();
        }

        public String MedalName
        {
            get
            {
                return nameTextEdit.Text;
            }
            set
            {
                nameTextEdit.Text = value;
            }
        }

        public String Description
        {
            get
            {
                return descriptionTextEdit.Text;
            }
            set
            {
                if (value != null)
                {
                    // Turns every line break into a bare newline and then turns each one into
                    // Environment.NewLine, so text that mixes CRLF and lone LF endings gets one
                    // consistent ending per line.
                    value = value.Replace(Environment.NewLine, "\n").Replace("\n",
                        Environment.NewLine);
                }

                descriptionTextEdit.Text = value;
            }
        }

        private void EditValueChanged(object sender, EventArgs e)
        {
            if (OnChanged != null)
            {
                OnChanged(this, EventArgs.Empty);
            }
        }

        public bool IsEmpty
        {
            get
            {
                return string.IsNullOrEmpty(nameTextEdit.Text);
            }
        }
    }
}
