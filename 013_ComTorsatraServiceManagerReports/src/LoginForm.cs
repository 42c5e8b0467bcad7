/*
 * Login prompt for one server. Each property reads or writes its control directly, so no value is
 * stored outside the controls: values set before the form is shown become the starting state, and
 * the user's edits are read straight back from the controls.
 */
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using DevExpress.XtraEditors;

namespace Com.Torsatra.ServiceManager.ReportsBase
{
    /// <summary>
    /// Asks for the login and password of one server, and whether the password is kept in the
    /// server list. OK closes it with DialogResult.OK, Cancel with DialogResult.Cancel.
    /// </summary>
    public class LoginForm : BaseForm
    {
        private LabelControl serverLabel;
        private LabelControl serverNameLabel;
        private LabelControl loginLabel;
        private TextEdit loginEdit;
        private LabelControl passwordLabel;
        private TextEdit passwordEdit;
        private CheckBox savePasswordCheckBox;
        private SimpleButton okBtn;
        private SimpleButton cancelBtn;

        public LoginForm()
        {
            // InitializeComponent comes first; until it runs, the controls behind every property
            // are null.
            InitializeComponent();
            Icon = AppConstants.AppIcon;
        }

        /// <summary>
        /// Sets a label, so the user sees the server name but cannot edit it.
        /// </summary>
        public string ServerName
        {
            get { return serverNameLabel.Text; }
            set { serverNameLabel.Text = value; }
        }

        public string LoginName
        {
            get { return loginEdit.Text; }
            set { loginEdit.Text = value; }
        }

        /// <summary>
        /// The edit masks input with '*', but this getter returns the plain text.
        /// </summary>
        public string Password
        {
            get { return passwordEdit.Text; }
            set { passwordEdit.Text = value; }
        }

        public bool SavePassword
        {
            get { return savePasswordCheckBox.Checked; }
            set { savePasswordCheckBox.Checked = value; }
        }

        /// <summary>
        /// Tab order runs login, password, save password, OK, Cancel, and AcceptButton and
        /// CancelButton map Enter and Escape to OK and Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            this.serverLabel = new DevExpress.XtraEditors.LabelControl();
            this.serverNameLabel = new DevExpress.XtraEditors.LabelControl();
            this.loginLabel = new DevExpress.XtraEditors.LabelControl();
            this.loginEdit = new DevExpress.XtraEditors.TextEdit();
            this.passwordLabel = new DevExpress.XtraEditors.LabelControl();
            this.passwordEdit = new DevExpress.XtraEditors.TextEdit();
            this.savePasswordCheckBox = new System.Windows.Forms.CheckBox();
            this.okBtn = new DevExpress.XtraEditors.SimpleButton();
            this.cancelBtn = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            //
            // serverLabel
            //
            this.serverLabel.Location = new System.Drawing.Point(12, 15);
            this.serverLabel.Name = "serverLabel";
            this.serverLabel.Size = new System.Drawing.Size(70, 13);
            this.serverLabel.Text = "Server:";
            //
            // serverNameLabel
            //
            this.serverNameLabel.Location = new System.Drawing.Point(90, 15);
            this.serverNameLabel.Name = "serverNameLabel";
            this.serverNameLabel.Size = new System.Drawing.Size(180, 13);
            //
            // loginLabel
            //
            this.loginLabel.Location = new System.Drawing.Point(12, 41);
            this.loginLabel.Name = "loginLabel";
            this.loginLabel.Size = new System.Drawing.Size(70, 13);
            this.loginLabel.Text = "Login:";
            //
            // loginEdit
            //
            this.loginEdit.Location = new System.Drawing.Point(90, 38);
            this.loginEdit.Name = "loginEdit";
            this.loginEdit.Size = new System.Drawing.Size(180, 20);
            this.loginEdit.TabIndex = 0;
            //
            // passwordLabel
            //
            this.passwordLabel.Location = new System.Drawing.Point(12, 67);
            this.passwordLabel.Name = "passwordLabel";
            this.passwordLabel.Size = new System.Drawing.Size(70, 13);
            this.passwordLabel.Text = "Password:";
            //
            // passwordEdit
            //
            this.passwordEdit.Location = new System.Drawing.Point(90, 64);
            this.passwordEdit.Name = "passwordEdit";
            this.passwordEdit.Properties.PasswordChar = '*';
            this.passwordEdit.Size = new System.Drawing.Size(180, 20);
            this.passwordEdit.TabIndex = 1;
            //
            // savePasswordCheckBox
            //
            this.savePasswordCheckBox.Location = new System.Drawing.Point(90, 90);
            this.savePasswordCheckBox.Name = "savePasswordCheckBox";
            this.savePasswordCheckBox.Size = new System.Drawing.Size(180, 20);
            this.savePasswordCheckBox.TabIndex = 2;
            this.savePasswordCheckBox.Text = "Save password";
            //
            // okBtn
            //
            this.okBtn.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okBtn.Location = new System.Drawing.Point(114, 120);
            this.okBtn.Name = "okBtn";
            this.okBtn.Size = new System.Drawing.Size(75, 23);
            this.okBtn.TabIndex = 3;
            this.okBtn.Text = "OK";
            //
            // cancelBtn
            //
            this.cancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelBtn.Location = new System.Drawing.Point(195, 120);
            this.cancelBtn.Name = "cancelBtn";
            this.cancelBtn.Size = new System.Drawing.Size(75, 23);
            this.cancelBtn.TabIndex = 4;
            this.cancelBtn.Text = "Cancel";
            //
            // LoginForm
            //
            this.AcceptButton = this.okBtn;
            this.CancelButton = this.cancelBtn;
            this.ClientSize = new System.Drawing.Size(284, 155);
            this.Controls.Add(this.serverLabel);
            this.Controls.Add(this.serverNameLabel);
            this.Controls.Add(this.loginLabel);
            this.Controls.Add(this.loginEdit);
            this.Controls.Add(this.passwordLabel);
            this.Controls.Add(this.passwordEdit);
            this.Controls.Add(this.savePasswordCheckBox);
            this.Controls.Add(this.okBtn);
            this.Controls.Add(this.cancelBtn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LoginForm";
            this.ShowInTaskbar = false;
            this.Text = "Login";
            this.ResumeLayout(false);
        }
    }
}
