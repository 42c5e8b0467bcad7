/*
 * Modal dialog that asks for a new password typed twice into masked edits. OK closes the dialog
 * only when both entries are equal, and Password then returns the first entry.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.UIComponents.Properties;

namespace Com.Torsatra.ServiceManager.UIComponents.UserGUI
{
    /// <summary>
    /// Asks for the local password of a new account, entered twice.
    /// </summary>
    public class EnterNewPassword : Com.Torsatra.ServiceManager.UIComponents.BaseUIC.BaseForm
    {
        private System.ComponentModel.Container components = null;

        private LabelControl captionLabel;
        private LabelControl passwordLabel;
        private TextEdit passwordEdit;
        private LabelControl confirmLabel;
        private TextEdit confirmEdit;
        private SimpleButton okBtn;
        private SimpleButton cancelBtn;

        public EnterNewPassword()
        {
            InitializeComponent();
            captionLabel.Text = Resources.ENTER_PASSWORD_FOR_NEW_ACCOUNT;
        }

        public string Password
        {
            // Two empty entries count as matching, so after OK this can be an empty string.
            get { return passwordEdit.Text; }
        }

        private void okBtn_Click(object sender, EventArgs e)
        {
            // Both entries must match, otherwise the dialog stays open.
            if (passwordEdit.Text != confirmEdit.Text)
            {
                MessageHelper.ShowErrorMessage(Resources.ERROR_NEW_PASSWORD);
                return;
            }
            // Setting DialogResult closes the modal form. OK has no DialogResult of its own, so
            // this check runs before the form can close, even when Enter triggers OK through
            // AcceptButton.
            this.DialogResult = DialogResult.OK;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.captionLabel = new DevExpress.XtraEditors.LabelControl();
            this.passwordLabel = new DevExpress.XtraEditors.LabelControl();
            this.passwordEdit = new DevExpress.XtraEditors.TextEdit();
            this.confirmLabel = new DevExpress.XtraEditors.LabelControl();
            this.confirmEdit = new DevExpress.XtraEditors.TextEdit();
            this.okBtn = new DevExpress.XtraEditors.SimpleButton();
            this.cancelBtn = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            //
            // captionLabel
            //
            this.captionLabel.Location = new System.Drawing.Point(12, 12);
            this.captionLabel.Name = "captionLabel";
            this.captionLabel.Size = new System.Drawing.Size(268, 13);
            //
            // passwordLabel
            //
            this.passwordLabel.Location = new System.Drawing.Point(12, 41);
            this.passwordLabel.Name = "passwordLabel";
            this.passwordLabel.Size = new System.Drawing.Size(60, 13);
            this.passwordLabel.Text = "Password:";
            //
            // passwordEdit
            //
            this.passwordEdit.Location = new System.Drawing.Point(80, 38);
            this.passwordEdit.Name = "passwordEdit";
            this.passwordEdit.Properties.PasswordChar = '*';
            this.passwordEdit.Size = new System.Drawing.Size(200, 20);
            this.passwordEdit.TabIndex = 0;
            //
            // confirmLabel
            //
            this.confirmLabel.Location = new System.Drawing.Point(12, 67);
            this.confirmLabel.Name = "confirmLabel";
            this.confirmLabel.Size = new System.Drawing.Size(60, 13);
            this.confirmLabel.Text = "Confirm:";
            //
            // confirmEdit
            //
            this.confirmEdit.Location = new System.Drawing.Point(80, 64);
            this.confirmEdit.Name = "confirmEdit";
            this.confirmEdit.Properties.PasswordChar = '*';
            this.confirmEdit.Size = new System.Drawing.Size(200, 20);
            this.confirmEdit.TabIndex = 1;
            //
            // okBtn
            //
            this.okBtn.Location = new System.Drawing.Point(124, 97);
            this.okBtn.Name = "okBtn";
            this.okBtn.Size = new System.Drawing.Size(75, 24);
            this.okBtn.TabIndex = 2;
            this.okBtn.Text = "OK";
            this.okBtn.Click += new System.EventHandler(this.okBtn_Click);
            //
            // cancelBtn
            //
            this.cancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelBtn.Location = new System.Drawing.Point(205, 97);
            this.cancelBtn.Name = "cancelBtn";
            this.cancelBtn.Size = new System.Drawing.Size(75, 24);
            this.cancelBtn.TabIndex = 3;
            this.cancelBtn.Text = "Cancel";
            //
            // EnterNewPassword
            //
            this.AcceptButton = this.okBtn;
            this.CancelButton = this.cancelBtn;
            this.ClientSize = new System.Drawing.Size(292, 133);
            this.Controls.Add(this.captionLabel);
            this.Controls.Add(this.passwordLabel);
            this.Controls.Add(this.passwordEdit);
            this.Controls.Add(this.confirmLabel);
            this.Controls.Add(this.confirmEdit);
            this.Controls.Add(this.okBtn);
            this.Controls.Add(this.cancelBtn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EnterNewPassword";
            this.Text = "New Password";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
