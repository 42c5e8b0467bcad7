/*
 * Dialog for choosing an email template and starting the mailing. Its constructor puts OnLoad and
 * OnSave into the shared bean so the caller can report template loading and the send result. Both
 * callbacks run their work through Invoke, so the caller may report from any thread once the
 * window handle exists. The send button stays disabled until templates have loaded and the list is
 * not empty.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Properties;

using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;

using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.MailingList {
    internal partial class SendMailToUsersForm : BaseForm {
        private readonly SendMailToUsersBean bean;

        private SendMailToUsersForm() {
            InitializeComponent();
            // Keeps the send button disabled until OnLoad reports templates.
            EnableSave(false);
        }

        /// <summary>
        /// Must be used in place of the private constructor, because every handler reads bean.
        /// </summary>
        public SendMailToUsersForm(SendMailToUsersBean bean): this() {
            this.bean = bean;
            bean.OnLoad = OnLoad;
            bean.OnSave = OnSave;

            emailTemplatesControl.SetDataContext(bean.MessageTemplatesViewModel, "(none)");
        }

        private void EnableSave(Boolean enable) {
            saveSimpleButton.Enabled = enable;
        }

        /// <summary>
        /// A successful load with templates enables sending. A successful load with no templates
        /// shows an error and closes the dialog. A failed load keeps sending disabled.
        /// </summary>
        private void OnLoad(Boolean isLoad) {
            Invoke(new MethodInvoker(() => {
                if(isLoad) {
                    if(!CollectionUtils.IsEmpty(bean.MessageTemplatesViewModel.Items)) {
                        EnableSave(true);
                    } else {
                        MessageHelper.ShowErrorMessage(Resources.NOT_LOADED_TEMPLATES);
                        Close();
                    }
                } else {
                    EnableSave(false);
                }
            }));
        }

        /// <summary>
        /// Success closes the dialog; failure enables the button again so the user can retry.
        /// </summary>
        private void OnSave(Boolean isLoad) {
            Invoke(new MethodInvoker(() => {
                if(isLoad) {
                    Close();
                } else {
                    EnableSave(true);
                }
            }));
        }

        private void SelectInComboBoxForm_Load(object sender, EventArgs e) {
            // UserType must not be null. For example, "Player" gives the title "Send player mail".
            Text = String.Format("Send {0} mail", bean.UserType.ToLower());
            MinimumSize = new Size(Width, Height);
            // Height is fixed, and width may grow to three times its starting value: a form 400
            // wide can stretch to 1200.
            MaximumSize = new Size(3 * Width, Height);
        }

        private void saveSimpleButton_Click(object sender, EventArgs e) {
            // Disabled before Save runs so repeated clicks can't start a second send while one is
            // pending.
            EnableSave(false);

            if(bean.Save != null)
                bean.Save();
        }

        private void cancelSimpleButton_Click(object sender, EventArgs e) {
            Close();
        }
    }
}
