using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.RegistrationSettings;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using BLFailedLoginActionTypes = Com.Torsatra.ServiceManager.Reports.Common.ServerConstants.BLFailedLoginActionTypes;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.FraudControl.FailedLogin
{
    /// <summary>
    /// Dialog that edits the bean's failed-login action. The four radio-style check edits share
    /// RadioGroupIndex 0, so checking one unchecks the others.
    /// </summary>
    internal class EditFailedLoginActionSettingsForm : BaseForm
    {
        private readonly FailedLoginActionSettingsBean bean;
        /// <summary>
        /// Defaults shown for the actions that are not the stored one, so switching to them doesn't
        /// start from the designer's 0.
        /// </summary>
        private const int DECLINE_LOGIN_PERIOD = 5;
        private const int DECLINE_LOGIN_FAILED_LOGINS_THRESHOLD = 3;
        private const int CHANGE_PASSWORD_FAILED_LOGIN_THRESHOLD = 3;
        private const int LOCK_USER_FAILED_LOGIN_THRESHOLD = 3;

        private System.ComponentModel.IContainer components = null;
        private SimpleButton cancelButton;
        private SimpleButton saveButton;
        private CheckEdit declineLoginCheckEdit;
        private PanelControl declineLoginPanelControl;
        private LabelControl minutesLabelControl;
        private LabelControl declineLoginFailedLoginsLabelControl;
        private SpinEdit declineLoginFailedLoginsThresholdSpinEdit;
        private SpinEdit declineLoginPeriodSpinEdit;
        private CheckEdit lockUserCheckEdit;
        private PanelControl lockUserPanelControl;
        private LabelControl lockUserFailedLabelControl;
        private SpinEdit lockUserFailedLoginThresholdSpinEdit;
        private HyperLinkEdit accountTemplateHyperLinkEdit;
        private CheckEdit changePasswordCheckEdit;
        private PanelControl changePasswordPanelControl;
        private LabelControl changePasswordFailedLoginsLabelControl;
        private SpinEdit changePasswordFailedLoginThresholdSpinEdit;
        private HyperLinkEdit passwordTemplateHyperLinkEdit;
        private CheckEdit doNothingCheckEdit;
        private LabelControl failedLoginActionLabelControl;
        private GroupControl layoutPanelControl;
        private LabelControl labelControl2;
        private LabelControl labelControl1;
        private LabelControl helpLabelControl;

        /// <summary>
        /// Builds the controls only; the bean-taking constructor chains here.
        /// </summary>
        private EditFailedLoginActionSettingsForm()
        {
            InitializeComponent();
            DevExpressControlHelper.IncludeBarManager(this);

            failedLoginActionLabelControl.Font = new System.Drawing.Font(failedLoginActionLabelControl.Font,
                System.Drawing.FontStyle.Bold);
            // Save stays disabled until the settings load succeeds.
            EnableSaving(false);
        }

        public EditFailedLoginActionSettingsForm(FailedLoginActionSettingsBean bean) : this()
        {
            this.bean = bean;
            // The bean reports load and save results through these callbacks; both marshal onto
            // the UI thread before touching controls.
            bean.OnSave = OnSave;
            bean.OnFailedLoginActionSettingsLoad = OnFailedLoginActionSettingsLoad;
            // Appended to the designer title "Edit failed login settings: ".
            Text += bean.Face;
        }

        private int DeclineLoginFailedLoginsThreshold
        {
            get { return Convert.ToInt32(declineLoginFailedLoginsThresholdSpinEdit.Value); }
            set { declineLoginFailedLoginsThresholdSpinEdit.Value = value; }
        }

        private int LockUserFailedLoginThreshold
        {
            get { return Convert.ToInt32(lockUserFailedLoginThresholdSpinEdit.Value); }
            set { lockUserFailedLoginThresholdSpinEdit.Value = value; }
        }

        private bool DoNothingChecked
        {
            get { return doNothingCheckEdit.Checked; }
            set { doNothingCheckEdit.Checked = value; }
        }

        private bool ChangePasswordChecked
        {
            get { return changePasswordCheckEdit.Checked; }
            set { changePasswordCheckEdit.Checked = value; }
        }

        private bool LockUserChecked
        {
            get { return lockUserCheckEdit.Checked; }
            set { lockUserCheckEdit.Checked = value; }
        }

        private bool DeclineLoginChecked
        {
            get { return declineLoginCheckEdit.Checked; }
            set { declineLoginCheckEdit.Checked = value; }
        }

        private int DeclineLoginPeriod
        {
            get { return Convert.ToInt32(declineLoginPeriodSpinEdit.Value); }
            set { declineLoginPeriodSpinEdit.Value = value; }
        }

        private int ChangePasswordFailedLoginThreshold
        {
            get { return Convert.ToInt32(changePasswordFailedLoginThresholdSpinEdit.Value); }
            set { changePasswordFailedLoginThresholdSpinEdit.Value = value; }
        }

        /// <summary>
        /// Shows the loaded action and its values, fills the others with defaults, then enables
        /// Save. When isLoad is false Save stays disabled and the controls keep their designer
        /// state.
        /// </summary>
        private void OnFailedLoginActionSettingsLoad(bool isLoad)
        {
            // The callback may arrive off the UI thread, and Invoke blocks the caller until the UI
            // work finishes.
            Invoke(new MethodInvoker(() => //UI
            {
                if (!isLoad)
                {
                    EnableSaving(false);
                    return;
                }

                BLFailedLoginEditable failedLoginEditable = bean.FailedLoginEditable;
                BLFailedLoginActionTypes failedLoginActionTypes = bean.FailedLoginActionTypes;

                BLBaseGUID failedLoginAction = failedLoginEditable.FailedLoginAction;
                int failedLoginThreshold = failedLoginEditable.FailedLoginThreshold;

                if (failedLoginAction.Equals(failedLoginActionTypes.None))
                {
                    DoNothingChecked = true;
                }
                else if (failedLoginAction.Equals(failedLoginActionTypes.DeclineLogin))
                {
                    DeclineLoginChecked = true;
                    DeclineLoginPeriod = failedLoginEditable.DeclineLoginPeriod;
                    DeclineLoginFailedLoginsThreshold = failedLoginThreshold;
                }
                else if (failedLoginAction.Equals(failedLoginActionTypes.ChangePassword))
                {
                    ChangePasswordChecked = true;
                    ChangePasswordFailedLoginThreshold = failedLoginThreshold;
                }
                else if (failedLoginAction.Equals(failedLoginActionTypes.LockUser))
                {
                    LockUserChecked = true;
                    LockUserFailedLoginThreshold = failedLoginThreshold;
                }
                else
                {
                    // Save is never enabled for an unrecognised action, because the throw happens
                    // before EnableSaving(true).
                    throw new TorsatraException("Unknown failed login action: " + failedLoginAction);
                }

                // Must run after the stored values are set. It only touches the spin edits of the
                // actions that were not loaded.
                SetDefaultSettings(failedLoginActionTypes, failedLoginAction);

                BLOptions blOptions = bean.Options;
                // Each link's Tag carries its template id for templateHyperLinkEdit_OpenLink.
                SetTemplateId(passwordTemplateHyperLinkEdit, blOptions.PlayerPasswordChangedTemplateId);
                SetTemplateId(accountTemplateHyperLinkEdit, blOptions.PlayerLockedTemplateId);

                EnableSaving(true);
            }));
        }

        private void SetDefaultSettings(BLFailedLoginActionTypes failedLoginActionTypes, BLBaseGUID failedLoginAction)
        {
            if (!failedLoginAction.Equals(failedLoginActionTypes.DeclineLogin))
            {
                DeclineLoginPeriod = DECLINE_LOGIN_PERIOD;
                DeclineLoginFailedLoginsThreshold = DECLINE_LOGIN_FAILED_LOGINS_THRESHOLD;
            }

            if (!failedLoginAction.Equals(failedLoginActionTypes.ChangePassword))
            {
                ChangePasswordFailedLoginThreshold = CHANGE_PASSWORD_FAILED_LOGIN_THRESHOLD;
            }

            if (!failedLoginAction.Equals(failedLoginActionTypes.LockUser))
            {
                LockUserFailedLoginThreshold = LOCK_USER_FAILED_LOGIN_THRESHOLD;
            }
        }

        private void SetTemplateId(HyperLinkEdit hyperLinkEdit, BLBaseGUID templateId)
        {
            // The link is enabled only when email notifications are on and a template exists. Its
            // panel also disables it while its action is unchecked.
            hyperLinkEdit.Enabled = bean.EmailNotificationFeatureEnabled && templateId != null;
            hyperLinkEdit.Tag = templateId;
        }

        /// <summary>
        /// Copies the checked action and its threshold into the editable, then hands off to the
        /// bean's save.
        /// </summary>
        private void saveButton_Click(object sender, EventArgs e)
        {
            BLFailedLoginEditable failedLoginEditable = bean.FailedLoginEditable;
            BLFailedLoginActionTypes failedLoginActionTypes = bean.FailedLoginActionTypes;

            BLBaseGUID failedLoginAction;
            int failedLoginThreshold;

            if (DoNothingChecked)
            {
                failedLoginAction = failedLoginActionTypes.None;
                // "Do nothing" has no threshold, so 0 is stored.
                failedLoginThreshold = 0;
            }
            else if (DeclineLoginChecked)
            {
                failedLoginAction = failedLoginActionTypes.DeclineLogin;
                // The period is written only for DeclineLogin; other actions leave the editable's
                // previous period in place.
                failedLoginEditable.DeclineLoginPeriod = DeclineLoginPeriod;
                failedLoginThreshold = DeclineLoginFailedLoginsThreshold;
            }
            else if (ChangePasswordChecked)
            {
                failedLoginAction = failedLoginActionTypes.ChangePassword;
                failedLoginThreshold = ChangePasswordFailedLoginThreshold;
            }
            else if (LockUserChecked)
            {
                failedLoginAction = failedLoginActionTypes.LockUser;
                failedLoginThreshold = LockUserFailedLoginThreshold;
            }
            else
            {
                throw new TorsatraException("Failed login action must be selected");
            }

            failedLoginEditable.FailedLoginAction = failedLoginAction;
            failedLoginEditable.FailedLoginThreshold = failedLoginThreshold;

            // Disabled before saving so a second click can't start another save. OnSave either
            // closes the form or re-enables the button.
            EnableSaving(false);
            bean.Save?.Invoke();
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void EnableSaving(bool enable)
        {
            saveButton.Enabled = enable;
        }

        /// <summary>
        /// Closes on success; on failure re-enables Save so the user can retry.
        /// </summary>
        private void OnSave(bool isLoaded)
        {
            Invoke(new MethodInvoker(() => //UI
            {
                if (isLoaded)
                {
                    Close();
                }
                else
                {
                    EnableSaving(true);
                }
            }));
        }

        /// <summary>
        /// A panel is enabled only while its radio is checked. Checking another radio fires this
        /// with Checked false, which disables the panel.
        /// </summary>
        private void lockUserCheckEdit_CheckedChanged(object sender, EventArgs e)
        {
            CheckEdit checkEdit = sender as CheckEdit;
            if (checkEdit == null)
                return;
            lockUserPanelControl.Enabled = checkEdit.Checked;
        }

        private void changePasswordCheckEdit_CheckedChanged(object sender, EventArgs e)
        {
            CheckEdit checkEdit = sender as CheckEdit;
            if (checkEdit == null)
                return;
            changePasswordPanelControl.Enabled = checkEdit.Checked;
        }

        private void declineLoginCheckEdit_CheckedChanged(object sender, EventArgs e)
        {
            CheckEdit checkEdit = sender as CheckEdit;
            if (checkEdit == null)
                return;
            declineLoginPanelControl.Enabled = checkEdit.Checked;
        }

        private void helpLabelControl_Click(object sender, EventArgs e)
        {
            WebDocPages.DOCS_URL_FAILED_LOGIN_ACTIONS.Open(bean.WebDocPageUrl);
        }

        private void templateHyperLinkEdit_OpenLink(object sender, OpenLinkEventArgs e)
        {
            // Marked handled so the control doesn't try to open its caption text as a link.
            e.Handled = true;
            // Both template links share this handler; the sender's Tag holds the id set by
            // SetTemplateId.
            BLBaseGUID templateId = (BLBaseGUID) ((HyperLinkEdit) sender).Tag;
            if (bean.EditTemplate != null)
            {
                bean.EditTemplate(templateId);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.cancelButton = new DevExpress.XtraEditors.SimpleButton();
            this.saveButton = new DevExpress.XtraEditors.SimpleButton();
            this.declineLoginCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.declineLoginPanelControl = new DevExpress.XtraEditors.PanelControl();
            this.minutesLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.declineLoginFailedLoginsLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.declineLoginFailedLoginsThresholdSpinEdit = new DevExpress.XtraEditors.SpinEdit();
            this.declineLoginPeriodSpinEdit = new DevExpress.XtraEditors.SpinEdit();
            this.lockUserCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.lockUserPanelControl = new DevExpress.XtraEditors.PanelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.lockUserFailedLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.lockUserFailedLoginThresholdSpinEdit = new DevExpress.XtraEditors.SpinEdit();
            this.accountTemplateHyperLinkEdit = new DevExpress.XtraEditors.HyperLinkEdit();
            this.changePasswordCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.changePasswordPanelControl = new DevExpress.XtraEditors.PanelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.changePasswordFailedLoginsLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.changePasswordFailedLoginThresholdSpinEdit = new DevExpress.XtraEditors.SpinEdit();
            this.passwordTemplateHyperLinkEdit = new DevExpress.XtraEditors.HyperLinkEdit();
            this.doNothingCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.failedLoginActionLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.layoutPanelControl = new DevExpress.XtraEditors.GroupControl();
            this.helpLabelControl = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.declineLoginCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.declineLoginPanelControl)).BeginInit();
            this.declineLoginPanelControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.declineLoginFailedLoginsThresholdSpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.declineLoginPeriodSpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lockUserCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lockUserPanelControl)).BeginInit();
            this.lockUserPanelControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lockUserFailedLoginThresholdSpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.accountTemplateHyperLinkEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.changePasswordCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.changePasswordPanelControl)).BeginInit();
            this.changePasswordPanelControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.changePasswordFailedLoginThresholdSpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.passwordTemplateHyperLinkEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.doNothingCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutPanelControl)).BeginInit();
            this.layoutPanelControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(324, 203);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 3;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // saveButton
            // 
            this.saveButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.saveButton.Location = new System.Drawing.Point(242, 203);
            this.saveButton.Name = "saveButton";
            this.saveButton.Size = new System.Drawing.Size(75, 23);
            this.saveButton.TabIndex = 2;
            this.saveButton.Text = "Save";
            this.saveButton.Click += new System.EventHandler(this.saveButton_Click);
            // 
            // declineLoginCheckEdit
            // 
            this.declineLoginCheckEdit.Location = new System.Drawing.Point(24, 64);
            this.declineLoginCheckEdit.Name = "declineLoginCheckEdit";
            this.declineLoginCheckEdit.Properties.AutoWidth = true;
            this.declineLoginCheckEdit.Properties.Caption = "Decline login attempts for";
            this.declineLoginCheckEdit.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.declineLoginCheckEdit.Properties.RadioGroupIndex = 0;
            this.declineLoginCheckEdit.Size = new System.Drawing.Size(144, 19);
            this.declineLoginCheckEdit.TabIndex = 8;
            this.declineLoginCheckEdit.TabStop = false;
            this.declineLoginCheckEdit.CheckedChanged += new System.EventHandler(this.declineLoginCheckEdit_CheckedChanged);
            // 
            // declineLoginPanelControl
            // 
            this.declineLoginPanelControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.declineLoginPanelControl.Controls.Add(this.minutesLabelControl);
            this.declineLoginPanelControl.Controls.Add(this.declineLoginFailedLoginsLabelControl);
            this.declineLoginPanelControl.Controls.Add(this.declineLoginFailedLoginsThresholdSpinEdit);
            this.declineLoginPanelControl.Controls.Add(this.declineLoginPeriodSpinEdit);
            this.declineLoginPanelControl.Enabled = false;
            this.declineLoginPanelControl.Location = new System.Drawing.Point(43, 61);
            this.declineLoginPanelControl.Name = "declineLoginPanelControl";
            this.declineLoginPanelControl.Size = new System.Drawing.Size(342, 26);
            this.declineLoginPanelControl.TabIndex = 9;
            this.declineLoginPanelControl.UseDisabledStatePainter = false;
            // 
            // minutesLabelControl
            // 
            this.minutesLabelControl.Location = new System.Drawing.Point(168, 6);
            this.minutesLabelControl.Name = "minutesLabelControl";
            this.minutesLabelControl.Size = new System.Drawing.Size(64, 13);
            this.minutesLabelControl.TabIndex = 1;
            this.minutesLabelControl.Text = "minutes after";
            // 
            // declineLoginFailedLoginsLabelControl
            // 
            this.declineLoginFailedLoginsLabelControl.Location = new System.Drawing.Point(279, 6);
            this.declineLoginFailedLoginsLabelControl.Name = "declineLoginFailedLoginsLabelControl";
            this.declineLoginFailedLoginsLabelControl.Size = new System.Drawing.Size(60, 13);
            this.declineLoginFailedLoginsLabelControl.TabIndex = 3;
            this.declineLoginFailedLoginsLabelControl.Text = "failed logins.";
            // 
            // declineLoginFailedLoginsThresholdSpinEdit
            // 
            this.declineLoginFailedLoginsThresholdSpinEdit.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.declineLoginFailedLoginsThresholdSpinEdit.Location = new System.Drawing.Point(237, 2);
            this.declineLoginFailedLoginsThresholdSpinEdit.Name = "declineLoginFailedLoginsThresholdSpinEdit";
            this.declineLoginFailedLoginsThresholdSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.declineLoginFailedLoginsThresholdSpinEdit.Properties.DisplayFormat.FormatString = "f0";
            this.declineLoginFailedLoginsThresholdSpinEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.declineLoginFailedLoginsThresholdSpinEdit.Properties.EditFormat.FormatString = "f0";
            this.declineLoginFailedLoginsThresholdSpinEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.declineLoginFailedLoginsThresholdSpinEdit.Properties.IsFloatValue = false;
            this.declineLoginFailedLoginsThresholdSpinEdit.Properties.Mask.EditMask = "f0";
            this.declineLoginFailedLoginsThresholdSpinEdit.Properties.MaxLength = 2;
            this.declineLoginFailedLoginsThresholdSpinEdit.Properties.MaxValue = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.declineLoginFailedLoginsThresholdSpinEdit.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.declineLoginFailedLoginsThresholdSpinEdit.Size = new System.Drawing.Size(40, 20);
            this.declineLoginFailedLoginsThresholdSpinEdit.TabIndex = 2;
            // 
            // declineLoginPeriodSpinEdit
            // 
            this.declineLoginPeriodSpinEdit.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.declineLoginPeriodSpinEdit.Location = new System.Drawing.Point(126, 3);
            this.declineLoginPeriodSpinEdit.Name = "declineLoginPeriodSpinEdit";
            this.declineLoginPeriodSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.declineLoginPeriodSpinEdit.Properties.DisplayFormat.FormatString = "f0";
            this.declineLoginPeriodSpinEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.declineLoginPeriodSpinEdit.Properties.EditFormat.FormatString = "f0";
            this.declineLoginPeriodSpinEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.declineLoginPeriodSpinEdit.Properties.IsFloatValue = false;
            this.declineLoginPeriodSpinEdit.Properties.Mask.EditMask = "f0";
            this.declineLoginPeriodSpinEdit.Properties.MaxLength = 2;
            this.declineLoginPeriodSpinEdit.Properties.MaxValue = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.declineLoginPeriodSpinEdit.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.declineLoginPeriodSpinEdit.Size = new System.Drawing.Size(40, 20);
            this.declineLoginPeriodSpinEdit.TabIndex = 0;
            // 
            // lockUserCheckEdit
            // 
            this.lockUserCheckEdit.Location = new System.Drawing.Point(24, 137);
            this.lockUserCheckEdit.Name = "lockUserCheckEdit";
            this.lockUserCheckEdit.Properties.AutoWidth = true;
            this.lockUserCheckEdit.Properties.Caption = "Lock user after";
            this.lockUserCheckEdit.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.lockUserCheckEdit.Properties.RadioGroupIndex = 0;
            this.lockUserCheckEdit.Size = new System.Drawing.Size(94, 19);
            this.lockUserCheckEdit.TabIndex = 12;
            this.lockUserCheckEdit.TabStop = false;
            this.lockUserCheckEdit.CheckedChanged += new System.EventHandler(this.lockUserCheckEdit_CheckedChanged);
            // 
            // lockUserPanelControl
            // 
            this.lockUserPanelControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.lockUserPanelControl.Controls.Add(this.labelControl2);
            this.lockUserPanelControl.Controls.Add(this.lockUserFailedLabelControl);
            this.lockUserPanelControl.Controls.Add(this.lockUserFailedLoginThresholdSpinEdit);
            this.lockUserPanelControl.Controls.Add(this.accountTemplateHyperLinkEdit);
            this.lockUserPanelControl.Enabled = false;
            this.lockUserPanelControl.Location = new System.Drawing.Point(43, 135);
            this.lockUserPanelControl.Name = "lockUserPanelControl";
            this.lockUserPanelControl.Size = new System.Drawing.Size(342, 49);
            this.lockUserPanelControl.TabIndex = 13;
            this.lockUserPanelControl.UseDisabledStatePainter = false;
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(-2, 30);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(84, 13);
            this.labelControl2.TabIndex = 4;
            this.labelControl2.Text = " Notification email";
            // 
            // lockUserFailedLabelControl
            // 
            this.lockUserFailedLabelControl.Location = new System.Drawing.Point(119, 6);
            this.lockUserFailedLabelControl.Name = "lockUserFailedLabelControl";
            this.lockUserFailedLabelControl.Size = new System.Drawing.Size(56, 13);
            this.lockUserFailedLabelControl.TabIndex = 1;
            this.lockUserFailedLabelControl.Text = "failed logins";
            // 
            // lockUserFailedLoginThresholdSpinEdit
            // 
            this.lockUserFailedLoginThresholdSpinEdit.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.lockUserFailedLoginThresholdSpinEdit.Location = new System.Drawing.Point(77, 2);
            this.lockUserFailedLoginThresholdSpinEdit.Name = "lockUserFailedLoginThresholdSpinEdit";
            this.lockUserFailedLoginThresholdSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.lockUserFailedLoginThresholdSpinEdit.Properties.DisplayFormat.FormatString = "f0";
            this.lockUserFailedLoginThresholdSpinEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.lockUserFailedLoginThresholdSpinEdit.Properties.EditFormat.FormatString = "f0";
            this.lockUserFailedLoginThresholdSpinEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.lockUserFailedLoginThresholdSpinEdit.Properties.IsFloatValue = false;
            this.lockUserFailedLoginThresholdSpinEdit.Properties.Mask.BeepOnError = true;
            this.lockUserFailedLoginThresholdSpinEdit.Properties.Mask.EditMask = "f0";
            this.lockUserFailedLoginThresholdSpinEdit.Properties.Mask.IgnoreMaskBlank = false;
            this.lockUserFailedLoginThresholdSpinEdit.Properties.Mask.ShowPlaceHolders = false;
            this.lockUserFailedLoginThresholdSpinEdit.Properties.MaxLength = 2;
            this.lockUserFailedLoginThresholdSpinEdit.Properties.MaxValue = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.lockUserFailedLoginThresholdSpinEdit.Size = new System.Drawing.Size(40, 20);
            this.lockUserFailedLoginThresholdSpinEdit.TabIndex = 0;
            // 
            // accountTemplateHyperLinkEdit
            // 
            this.accountTemplateHyperLinkEdit.EditValue = "Account blocked";
            this.accountTemplateHyperLinkEdit.Location = new System.Drawing.Point(84, 28);
            this.accountTemplateHyperLinkEdit.Name = "accountTemplateHyperLinkEdit";
            this.accountTemplateHyperLinkEdit.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.accountTemplateHyperLinkEdit.Properties.Appearance.Options.UseBackColor = true;
            this.accountTemplateHyperLinkEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.accountTemplateHyperLinkEdit.Size = new System.Drawing.Size(84, 18);
            this.accountTemplateHyperLinkEdit.TabIndex = 2;
            this.accountTemplateHyperLinkEdit.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.templateHyperLinkEdit_OpenLink);
            // 
            // changePasswordCheckEdit
            // 
            this.changePasswordCheckEdit.Location = new System.Drawing.Point(24, 90);
            this.changePasswordCheckEdit.Name = "changePasswordCheckEdit";
            this.changePasswordCheckEdit.Properties.AutoWidth = true;
            this.changePasswordCheckEdit.Properties.Caption = "Change password after";
            this.changePasswordCheckEdit.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.changePasswordCheckEdit.Properties.RadioGroupIndex = 0;
            this.changePasswordCheckEdit.Size = new System.Drawing.Size(135, 19);
            this.changePasswordCheckEdit.TabIndex = 10;
            this.changePasswordCheckEdit.TabStop = false;
            this.changePasswordCheckEdit.CheckedChanged += new System.EventHandler(this.changePasswordCheckEdit_CheckedChanged);
            // 
            // changePasswordPanelControl
            // 
            this.changePasswordPanelControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.changePasswordPanelControl.Controls.Add(this.labelControl1);
            this.changePasswordPanelControl.Controls.Add(this.changePasswordFailedLoginsLabelControl);
            this.changePasswordPanelControl.Controls.Add(this.changePasswordFailedLoginThresholdSpinEdit);
            this.changePasswordPanelControl.Controls.Add(this.passwordTemplateHyperLinkEdit);
            this.changePasswordPanelControl.Enabled = false;
            this.changePasswordPanelControl.Location = new System.Drawing.Point(43, 88);
            this.changePasswordPanelControl.Name = "changePasswordPanelControl";
            this.changePasswordPanelControl.Size = new System.Drawing.Size(342, 47);
            this.changePasswordPanelControl.TabIndex = 11;
            this.changePasswordPanelControl.UseDisabledStatePainter = false;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(-2, 27);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(84, 13);
            this.labelControl1.TabIndex = 3;
            this.labelControl1.Text = " Notification email";
            // 
            // changePasswordFailedLoginsLabelControl
            // 
            this.changePasswordFailedLoginsLabelControl.Location = new System.Drawing.Point(160, 5);
            this.changePasswordFailedLoginsLabelControl.Name = "changePasswordFailedLoginsLabelControl";
            this.changePasswordFailedLoginsLabelControl.Size = new System.Drawing.Size(56, 13);
            this.changePasswordFailedLoginsLabelControl.TabIndex = 1;
            this.changePasswordFailedLoginsLabelControl.Text = "failed logins";
            // 
            // changePasswordFailedLoginThresholdSpinEdit
            // 
            this.changePasswordFailedLoginThresholdSpinEdit.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.changePasswordFailedLoginThresholdSpinEdit.Location = new System.Drawing.Point(118, 2);
            this.changePasswordFailedLoginThresholdSpinEdit.Name = "changePasswordFailedLoginThresholdSpinEdit";
            this.changePasswordFailedLoginThresholdSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.changePasswordFailedLoginThresholdSpinEdit.Properties.DisplayFormat.FormatString = "f0";
            this.changePasswordFailedLoginThresholdSpinEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.changePasswordFailedLoginThresholdSpinEdit.Properties.EditFormat.FormatString = "f0";
            this.changePasswordFailedLoginThresholdSpinEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.changePasswordFailedLoginThresholdSpinEdit.Properties.IsFloatValue = false;
            this.changePasswordFailedLoginThresholdSpinEdit.Properties.Mask.BeepOnError = true;
            this.changePasswordFailedLoginThresholdSpinEdit.Properties.Mask.EditMask = "f0";
            this.changePasswordFailedLoginThresholdSpinEdit.Properties.Mask.IgnoreMaskBlank = false;
            this.changePasswordFailedLoginThresholdSpinEdit.Properties.Mask.ShowPlaceHolders = false;
            this.changePasswordFailedLoginThresholdSpinEdit.Properties.MaxLength = 2;
            this.changePasswordFailedLoginThresholdSpinEdit.Properties.MaxValue = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.changePasswordFailedLoginThresholdSpinEdit.Size = new System.Drawing.Size(40, 20);
            this.changePasswordFailedLoginThresholdSpinEdit.TabIndex = 0;
            // 
            // passwordTemplateHyperLinkEdit
            // 
            this.passwordTemplateHyperLinkEdit.EditValue = "Password Changed";
            this.passwordTemplateHyperLinkEdit.Location = new System.Drawing.Point(84, 25);
            this.passwordTemplateHyperLinkEdit.Name = "passwordTemplateHyperLinkEdit";
            this.passwordTemplateHyperLinkEdit.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.passwordTemplateHyperLinkEdit.Properties.Appearance.Options.UseBackColor = true;
            this.passwordTemplateHyperLinkEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.passwordTemplateHyperLinkEdit.Size = new System.Drawing.Size(98, 18);
            this.passwordTemplateHyperLinkEdit.TabIndex = 2;
            this.passwordTemplateHyperLinkEdit.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.templateHyperLinkEdit_OpenLink);
            // 
            // doNothingCheckEdit
            // 
            this.doNothingCheckEdit.EditValue = true;
            this.doNothingCheckEdit.Location = new System.Drawing.Point(24, 40);
            this.doNothingCheckEdit.Name = "doNothingCheckEdit";
            this.doNothingCheckEdit.Properties.AutoWidth = true;
            this.doNothingCheckEdit.Properties.Caption = "Do nothing";
            this.doNothingCheckEdit.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.doNothingCheckEdit.Properties.RadioGroupIndex = 0;
            this.doNothingCheckEdit.Size = new System.Drawing.Size(74, 19);
            this.doNothingCheckEdit.TabIndex = 7;
            // 
            // failedLoginActionLabelControl
            // 
            this.failedLoginActionLabelControl.Location = new System.Drawing.Point(12, 25);
            this.failedLoginActionLabelControl.Name = "failedLoginActionLabelControl";
            this.failedLoginActionLabelControl.Size = new System.Drawing.Size(92, 13);
            this.failedLoginActionLabelControl.TabIndex = 6;
            this.failedLoginActionLabelControl.Text = "When login is failed";
            // 
            // layoutPanelControl
            // 
            this.layoutPanelControl.AccessibleDescription = "";
            this.layoutPanelControl.AccessibleName = "";
            this.layoutPanelControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
            this.layoutPanelControl.CaptionImageLocation = DevExpress.Utils.GroupElementLocation.AfterText;
            this.layoutPanelControl.Controls.Add(this.helpLabelControl);
            this.layoutPanelControl.Controls.Add(this.declineLoginCheckEdit);
            this.layoutPanelControl.Controls.Add(this.declineLoginPanelControl);
            this.layoutPanelControl.Controls.Add(this.lockUserCheckEdit);
            this.layoutPanelControl.Controls.Add(this.lockUserPanelControl);
            this.layoutPanelControl.Controls.Add(this.changePasswordCheckEdit);
            this.layoutPanelControl.Controls.Add(this.changePasswordPanelControl);
            this.layoutPanelControl.Controls.Add(this.doNothingCheckEdit);
            this.layoutPanelControl.Controls.Add(this.failedLoginActionLabelControl);
            this.layoutPanelControl.CustomHeaderButtonsLocation = DevExpress.Utils.GroupElementLocation.AfterText;
            this.layoutPanelControl.Location = new System.Drawing.Point(9, 9);
            this.layoutPanelControl.Margin = new System.Windows.Forms.Padding(0);
            this.layoutPanelControl.Name = "layoutPanelControl";
            this.layoutPanelControl.Size = new System.Drawing.Size(390, 188);
            this.layoutPanelControl.TabIndex = 4;
            this.layoutPanelControl.Text = "Action";
            this.layoutPanelControl.UseDisabledStatePainter = false;
            // 
            // helpLabelControl
            // 
            this.helpLabelControl.Appearance.Image = Properties.Resources.knowledgebasearticle;
            this.helpLabelControl.Appearance.Options.UseImage = true;
            this.helpLabelControl.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.helpLabelControl.Cursor = System.Windows.Forms.Cursors.Hand;
            this.helpLabelControl.Location = new System.Drawing.Point(44, 1);
            this.helpLabelControl.Name = "helpLabelControl";
            this.helpLabelControl.Size = new System.Drawing.Size(19, 19);
            this.helpLabelControl.TabIndex = 14;
            this.helpLabelControl.Click += new System.EventHandler(this.helpLabelControl_Click);
            // 
            // EditFailedLoginActionSettingsForm
            // 
            this.AcceptButton = this.saveButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(411, 236);
            this.Controls.Add(this.layoutPanelControl);
            this.Controls.Add(this.saveButton);
            this.Controls.Add(this.cancelButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "EditFailedLoginActionSettingsForm";
            this.ShowIcon = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.Text = "Edit failed login settings: ";
            ((System.ComponentModel.ISupportInitialize)(this.declineLoginCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.declineLoginPanelControl)).EndInit();
            this.declineLoginPanelControl.ResumeLayout(false);
            this.declineLoginPanelControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.declineLoginFailedLoginsThresholdSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.declineLoginPeriodSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lockUserCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lockUserPanelControl)).EndInit();
            this.lockUserPanelControl.ResumeLayout(false);
            this.lockUserPanelControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lockUserFailedLoginThresholdSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.accountTemplateHyperLinkEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.changePasswordCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.changePasswordPanelControl)).EndInit();
            this.changePasswordPanelControl.ResumeLayout(false);
            this.changePasswordPanelControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.changePasswordFailedLoginThresholdSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.passwordTemplateHyperLinkEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.doNothingCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutPanelControl)).EndInit();
            this.layoutPanelControl.ResumeLayout(false);
            this.layoutPanelControl.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
