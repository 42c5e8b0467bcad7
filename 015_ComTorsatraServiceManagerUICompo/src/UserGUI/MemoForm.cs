using System.Drawing;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using DevExpress.XtraEditors;

namespace Com.Torsatra.ServiceManager.UIComponents.UserGUI
{
    /// <summary>
    /// Window that shows a longer text, for reading only or for editing.
    /// </summary>
    public class MemoForm : BaseForm
    {
        private MemoEdit memoEdit;

        public MemoForm(bool readOnly, string caption)
        {
            InitializeComponent();
            memoEdit.Properties.ReadOnly = readOnly;
            Text = caption;
        }

        public string MemoText
        {
            get { return memoEdit.Text; }
            set { memoEdit.Text = value; }
        }

        private void InitializeComponent()
        {
            memoEdit = new MemoEdit();
            SuspendLayout();
            memoEdit.Dock = DockStyle.Fill;
            ClientSize = new Size(480, 320);
            Controls.Add(memoEdit);
            MinimizeBox = false;
            ShowInTaskbar = false;
            ResumeLayout(false);
        }
    }
}
