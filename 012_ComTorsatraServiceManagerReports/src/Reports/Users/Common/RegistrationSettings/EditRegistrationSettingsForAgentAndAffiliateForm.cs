/*
 * Edits a RegistrationSettingsBean's email activation, password rules and failed-login rules,
 * together with a nested profile control. The constructor hands OnLoad and OnSave to the bean as
 * callbacks. OnLoad fills the editors and enables Save. saveButton_Click copies the editors back
 * into bean.RegistrationSettings and calls bean.Save, after which OnSave closes the form or
 * re-enables Save. Email fields are read and written only when
 * bean.EmailNotificationFeatureEnabled is true; otherwise their layout group is hidden on load.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using DevExpress.XtraEditors;
using System;
using System.Windows.Forms;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.RegistrationSettings
{
    internal partial class EditRegistrationSettingsForAgentAndAffiliateForm : BaseForm
    {
        private readonly RegistrationSettingsBean bean;

        private EditRegistrationSettingsForAgentAndAffiliateForm()
        {
            InitializeComponent();
            DevExpressControlHelper.IncludeBarManager(this);
            // Save stays disabled until OnLoad reports loaded data.
            EnableSaving(false);
        }

        public EditRegistrationSettingsForAgentAndAffiliateForm(RegistrationSettingsBean bean)
            : this()
        {
            this.bean = bean;
            // Both callbacks run their work through Invoke, so the bean may raise them from a
            // thread other than the UI thread.
            bean.OnLoad = OnLoad;
            bean.OnSave = OnSave;
            profileRegistrationSettingsControl.Init(bean, false);
        }

        private BLBaseGUID SelectPasswordStrengthThreshold
        {
            get { return passwordStrengthThresholdComboBoxEdit.GetSelectedKey<BLBaseGUID>(); }
        }

        private BLBaseGUID FailedLoginAction
        {
            get { return failedLoginActionComboBoxEdit.GetSelectedKey<BLBaseGUID>(); }
        }

        private bool EmailActivation
        {
            get { return emailActivation.Checked; }
            set { emailActivation.Checked = value; }
        }

        private int FailedLoginThreshold
        {
            // The spin edits accept only whole numbers from 0 to 99, so the conversion just turns
            // the decimal into an int, for example 5m to 5.
            get { return Convert.ToInt32(failedLoginThreshold.Value); }
            set { failedLoginThreshold.Value = value; }
        }

        private int ActivationPeriod
        {
            get { return Convert.ToInt32(activationPeriodSpinEdit.Value); }
            set { activationPeriodSpinEdit.Value = value; }
        }

        private int MinPasswordLength
        {
            get { return Convert.ToInt32(minPasswordLengTE.Value); }
            set { minPasswordLengTE.Value = value; }
        }

        private void OnLoad(bool isLoaded)
        {
            Invoke(new MethodInvoker(() =>
            {
                if (isLoaded)
                {
                    var settings = bean.RegistrationSettings;

                    // The title becomes the resource text, then ": ", then settings.Faces.
                    Text = Resources.EDIT_REGISTRATION_SETTINGS + ": " + settings.Faces;
                    // With the feature off, the email editors keep their designer defaults, and
                    // saving leaves those settings untouched.
                    if (bean.EmailNotificationFeatureEnabled)
                    {
                        EmailActivation = settings.EmailActivation;
                        ActivationPeriod = settings.ActivationPeriod;
                    }
                    profileRegistrationSettingsControl.LoadData();
                    ComboHelper.AddComboDictionaryItems(bean.PasswordStrengthThreshold, settings.PasswordStrengthThreshold,
                        passwordStrengthThresholdComboBoxEdit);
                    MinPasswordLength = settings.MinPasswdLength;

                    ComboHelper.AddComboDictionaryItems(bean.FailedLoginActionTypesDictionary, settings.FailedLoginAction, failedLoginActionComboBoxEdit);
                    FailedLoginThreshold = settings.FailedLoginThreshold;
                    // Save is enabled only after every editor has been filled.
                    EnableSaving(true);
                }
                else
                {
                    // A failed load leaves Save disabled.
                    EnableSaving(false);
                }
            }));
        }

        private void UpdateActivationPeriodEdit()
        {
            // The designer starts this editor disabled; it becomes editable only while email
            // activation is checked.
            activationPeriodSpinEdit.Enabled = EmailActivation;
        }

        private void saveButton_Click(object sender, EventArgs e)
        {
            var settings = bean.RegistrationSettings;

            if (bean.EmailNotificationFeatureEnabled)
            {
                settings.EmailActivation = EmailActivation;
                settings.ActivationPeriod = ActivationPeriod;
            }

            settings.PasswordStrengthThreshold = SelectPasswordStrengthThreshold;
            settings.MinPasswdLength = MinPasswordLength;

            settings.FailedLoginAction = FailedLoginAction;
            settings.FailedLoginThreshold = FailedLoginThreshold;

            // Disabling Save before the call stops a second click while the save is pending;
            // OnSave re-enables it if the save fails.
            EnableSaving(false);

            // If no Save delegate is set, the button stays disabled and the form stays open.
            if (bean.Save != null)
            {
                bean.Save();
            }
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

        private void EditRegistrationSettingsForm_Load(object sender, EventArgs e)
        {
            if (!bean.EmailNotificationFeatureEnabled)
            {
                // Hides the email checkbox, the activation period and the "days" text together.
                layoutControlMain.HideItem(emailSettingsLayoutControlGroup);
            }
            // The size after load becomes the minimum, so the form can be enlarged but not shrunk.
            MinimumSize = new System.Drawing.Size(Width, Height);
        }
        private void OnSave(bool isLoaded)
        {
            Invoke(new MethodInvoker(() =>
            {
                // Here isLoaded true means the save succeeded.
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

        private void emailActivation_CheckedChanged(object sender, EventArgs e)
        {
            // Keeps the profile control's email field in step with the activation checkbox.
            UpdateActivationPeriodEdit();
            // also update VisibilityFor email field
            profileRegistrationSettingsControl.UpdateEmailFieldState(EmailActivation);
        }
    }
}
