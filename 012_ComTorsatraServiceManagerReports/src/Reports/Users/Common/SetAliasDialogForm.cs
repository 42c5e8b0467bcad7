/*
 * Shows an OK/Cancel dialog with a caption, a message and a single alias box, and keeps OK enabled
 * only while the entry may be accepted. Callers set and read the text through EditText and may cap
 * its length.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using DevExpress.XtraEditors;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common
{
    /// <summary>
    /// Asks for the alias of the selected users. An empty alias clears the users' aliases, so it is
    /// accepted only when there may be one to clear: several users are selected, or the single
    /// user has one.
    /// </summary>
    internal class SetAliasDialogForm : BaseForm
    {
        private readonly bool isMultiple;
        private readonly bool isAliasEmpty;

        private LabelControl messageLabelControl;
        private TextEdit aliasTextEdit;
        private SimpleButton okSimpleButton;
        private SimpleButton cancelSimpleButton;

        public SetAliasDialogForm(string caption, string message, bool isMultiple, bool isAliasEmpty)
        {
            this.isMultiple = isMultiple;
            this.isAliasEmpty = isAliasEmpty;
            InitializeComponent();
            Text = caption;
            messageLabelControl.Text = message;
            // Sets OK's state for the initial empty box.
            EnableOk();
        }

        public string EditText
        {
            get { return aliasTextEdit.Text; }
            set { aliasTextEdit.Text = value; }
        }

        public void SetEditTextMaxLength(int maxLength)
        {
            aliasTextEdit.Properties.MaxLength = maxLength;
        }

        private void EnableOk()
        {
            // For example, a single user with no alias (isMultiple false, isAliasEmpty true) gets
            // OK disabled while the text is blank or whitespace, and enabled once any other text
            // is typed. With several users, or a user that already has an alias, OK is always
            // enabled.
            okSimpleButton.Enabled = !string.IsNullOrWhiteSpace(EditText) || isMultiple || !isAliasEmpty;
        }

        private void aliasTextEdit_TextChanged(object sender, EventArgs e)
        {
            EnableOk();
        }

        private void InitializeComponent()
        {
            messageLabelControl = new LabelControl();
            aliasTextEdit = new TextEdit();
            okSimpleButton = new SimpleButton();
            cancelSimpleButton = new SimpleButton();
            SuspendLayout();
            messageLabelControl.Location = new Point(12, 12);
            messageLabelControl.Size = new Size(300, 13);
            aliasTextEdit.Location = new Point(12, 34);
            aliasTextEdit.Size = new Size(300, 20);
            aliasTextEdit.TextChanged += aliasTextEdit_TextChanged;
            okSimpleButton.DialogResult = DialogResult.OK;
            okSimpleButton.Location = new Point(156, 66);
            okSimpleButton.Size = new Size(75, 23);
            okSimpleButton.Text = "OK";
            cancelSimpleButton.DialogResult = DialogResult.Cancel;
            cancelSimpleButton.Location = new Point(237, 66);
            cancelSimpleButton.Size = new Size(75, 23);
            cancelSimpleButton.Text = "Cancel";
            AcceptButton = okSimpleButton;
            CancelButton = cancelSimpleButton;
            ClientSize = new Size(324, 101);
            Controls.Add(messageLabelControl);
            Controls.Add(aliasTextEdit);
            Controls.Add(okSimpleButton);
            Controls.Add(cancelSimpleButton);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            ResumeLayout(false);
        }
    }
}
