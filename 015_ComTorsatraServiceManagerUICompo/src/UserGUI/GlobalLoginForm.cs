using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Com.Torsatra.ServiceManager.UIComponents.UserGUI
{
    /// <summary>
    /// Asks for the local password at the start of the program.
    /// </summary>
    public class GlobalLoginForm : Com.Torsatra.ServiceManager.UIComponents.BaseUIC.BaseForm
    {
        private System.ComponentModel.Container components = null;

        private LabelControl passwordLabel;
        private TextEdit passwordEdit;
        private SimpleButton okBtn;
        private SimpleButton cancelBtn;

        public GlobalLoginForm()
        {
            InitializeComponent();
        }

        public string Password
        {
            get { return passwordEdit.Text; }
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
            this.passwordLabel = new DevExpress.XtraEditors.LabelControl();
            this.passwordEdit = new DevExpress.XtraEditors.TextEdit();
            this.okBtn = new DevExpress.XtraEditors.SimpleButton();
            this.cancelBtn = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            //
            // passwordLabel
            //
            this.passwordLabel.Location = new System.Drawing.Point(12, 15);
            this.passwordLabel.Name = "passwordLabel";
            this.passwordLabel.Size = new System.Drawing.Size(60, 13);
            this.passwordLabel.Text = "Password:";
            //
            // passwordEdit
            //
            this.passwordEdit.Location = new System.Drawing.Point(80, 12);
            this.passwordEdit.Name = "passwordEdit";
            this.passwordEdit.Properties.PasswordChar = '*';
            this.passwordEdit.Size = new System.Drawing.Size(200, 20);
            this.passwordEdit.TabIndex = 0;
            //
            // okBtn
            //
            this.okBtn.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okBtn.Location = new System.Drawing.Point(124, 45);
            this.okBtn.Name = "okBtn";
            this.okBtn.Size = new System.Drawing.Size(75, 24);
            this.okBtn.TabIndex = 1;
            this.okBtn.Text = "OK";
            //
            // cancelBtn
            //
            this.cancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelBtn.Location = new System.Drawing.Point(205, 45);
            this.cancelBtn.Name = "cancelBtn";
            this.cancelBtn.Size = new System.Drawing.Size(75, 24);
            this.cancelBtn.TabIndex = 2;
            this.cancelBtn.Text = "Cancel";
            //
            // GlobalLoginForm
            //
            this.AcceptButton = this.okBtn;
            this.CancelButton = this.cancelBtn;
            this.ClientSize = new System.Drawing.Size(292, 81);
            this.Controls.Add(this.passwordLabel);
            this.Controls.Add(this.passwordEdit);
            this.Controls.Add(this.okBtn);
            this.Controls.Add(this.cancelBtn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GlobalLoginForm";
            this.Text = "Service Manager Login";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
