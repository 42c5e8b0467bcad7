/*
 * Runs as a modal dialog. OK closes it with DialogResult.OK only when both new-password entries
 * are equal, and the caller then reads OldPassword and Password from the edits. Cancel closes it
 * with DialogResult.Cancel without any check.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.UIComponents.Properties;

namespace Com.Torsatra.ServiceManager.UIComponents.UserGUI
{
    /// <summary>
    /// Asks for the current local password and the new one, entered twice.
    /// </summary>
    public class ChangePasswordForm : Com.Torsatra.ServiceManager.UIComponents.BaseUIC.BaseForm
    {
        private System.ComponentModel.Container components = null;

        private LabelControl oldPasswordLabel;
        private TextEdit oldPasswordEdit;
        private LabelControl passwordLabel;
        private TextEdit passwordEdit;
        private LabelControl confirmLabel;
        private TextEdit confirmEdit;
        private SimpleButton okBtn;
        private SimpleButton cancelBtn;

        public ChangePasswordForm()
        {
            InitializeComponent();
        }

        public string OldPassword
        {
            get { return oldPasswordEdit.Text; }
        }

        public string Password
        {
            get { return passwordEdit.Text; }
        }

        private void okBtn_Click(object sender, EventArgs e)
        {
            // Both entries of the new password must match, otherwise the dialog stays open.
            if (passwordEdit.Text != confirmEdit.Text)
            {
                MessageHelper.ShowErrorMessage(Resources.ERROR_NEW_PASSWORD);
                return;
            }
            // Setting DialogResult on a modal form closes it. Two empty new-password entries also
            // match and pass this check.
            this.DialogResult = DialogResult.OK;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// AcceptButton makes Enter run okBtn_Click. The DialogResult of cancelBtn together with
        /// CancelButton makes Esc or Cancel close the form as Cancel without the match check.
        /// </summary>
        private void InitializeComponent()
        {
            this.oldPasswordLabel = new DevExpress.XtraEditors.LabelControl();
            this.oldPasswordEdit = new DevExpress.XtraEditors.TextEdit();
            this.passwordLabel = new DevExpress.XtraEditors.LabelControl();
            this.passwordEdit = new DevExpress.XtraEditors.TextEdit();
            this.confirmLabel = new DevExpress.XtraEditors.LabelControl();
            this.confirmEdit = new DevExpress.XtraEditors.TextEdit();
            this.okBtn = new DevExpress.XtraEditors.SimpleButton();
            this.cancelBtn = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            //
            // oldPasswordLabel
            //
            this.oldPasswordLabel.Location = new System.Drawing.Point(12, 15);
            this.oldPasswordLabel.Name = "oldPasswordLabel";
            this.oldPasswordLabel.Size = new System.Drawing.Size(90, 13);
            this.oldPasswordLabel.Text = "Old password:";
            //
            // oldPasswordEdit
            //
            this.oldPasswordEdit.Location = new System.Drawing.Point(110, 12);
            this.oldPasswordEdit.Name = "oldPasswordEdit";
            this.oldPasswordEdit.Properties.PasswordChar = '*';
            this.oldPasswordEdit.Size = new System.Drawing.Size(200, 20);
            this.oldPasswordEdit.TabIndex = 0;
            //
            // passwordLabel
            //
            this.passwordLabel.Location = new System.Drawing.Point(12, 41);
            this.passwordLabel.Name = "passwordLabel";
            this.passwordLabel.Size = new System.Drawing.Size(90, 13);
            this.passwordLabel.Text = "New password:";
            //
            // passwordEdit
            //
            this.passwordEdit.Location = new System.Drawing.Point(110, 38);
            this.passwordEdit.Name = "passwordEdit";
            this.passwordEdit.Properties.PasswordChar = '*';
            this.passwordEdit.Size = new System.Drawing.Size(200, 20);
            this.passwordEdit.TabIndex = 1;
            //
            // confirmLabel
            //
            this.confirmLabel.Location = new System.Drawing.Point(12, 67);
            this.confirmLabel.Name = "confirmLabel";
            this.confirmLabel.Size = new System.Drawing.Size(90, 13);
            this.confirmLabel.Text = "Confirm:";
            //
            // confirmEdit
            //
            this.confirmEdit.Location = new System.Drawing.Point(110, 64);
            this.confirmEdit.Name = "confirmEdit";
            this.confirmEdit.Properties.PasswordChar = '*';
            this.confirmEdit.Size = new System.Drawing.Size(200, 20);
            this.confirmEdit.TabIndex = 2;
            //
            // okBtn
            //
            this.okBtn.Location = new System.Drawing.Point(154, 97);
            this.okBtn.Name = "okBtn";
            this.okBtn.Size = new System.Drawing.Size(75, 24);
            this.okBtn.TabIndex = 3;
            this.okBtn.Text = "OK";
            this.okBtn.Click += new System.EventHandler(this.okBtn_Click);
            //
            // cancelBtn
            //
            this.cancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelBtn.Location = new System.Drawing.Point(235, 97);
            this.cancelBtn.Name = "cancelBtn";
            this.cancelBtn.Size = new System.Drawing.Size(75, 24);
            this.cancelBtn.TabIndex = 4;
            this.cancelBtn.Text = "Cancel";
            //
            // ChangePasswordForm
            //
            this.AcceptButton = this.okBtn;
            this.CancelButton = this.cancelBtn;
            this.ClientSize = new System.Drawing.Size(322, 133);
            this.Controls.Add(this.oldPasswordLabel);
            this.Controls.Add(this.oldPasswordEdit);
            this.Controls.Add(this.passwordLabel);
            this.Controls.Add(this.passwordEdit);
            this.Controls.Add(this.confirmLabel);
            this.Controls.Add(this.confirmEdit);
            this.Controls.Add(this.okBtn);
            this.Controls.Add(this.cancelBtn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ChangePasswordForm";
            this.Text = "Change Password";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
