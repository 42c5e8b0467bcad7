/*
 * Shows the login, password and optional link that a bean supplies for signing in as another user.
 * The constructor ties the bean's loading event to UpdateGUIAfterLoading, which fills the controls
 * on the UI thread. The Load handler picks titles, texts and visible rows from whether the bean
 * has a user type, and resizes the form to match. Hyperlinks copy the login or password to the
 * clipboard, and Ctrl+Q copies the URL.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraLayout;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Authorization
{
    internal sealed partial class AuthorizationViaUserForm : BaseForm
    {

        /// <summary>
        /// Source of the user type, its display name and the AuthorizationInfo that every handler
        /// reads.
        /// </summary>
        private readonly AuthorizationViaUserBean bean;

        private const string USER_TITLE = "Authorization via User";
        private const string COMMON_TITLE = "Authorization via {0}";
        private const string TO_AUTORIZE_USER = "To authorize via player, agent or affiliate use login form (website or game client):";
        private const string TO_AUTORIZE_COMMON = "To authorize via {0} use following methods:";
        private const string LOGIN_FORM_PLAYER = "Login form (website or game client)";
        private const string LOGIN_FORM = "Login form";
        private const string USER_LOGIN = "Use login of needed user";
        private const string USER_NOTE = "Note: password will expire in 24 hours";
        private const string COMMON_NOTE = "Note: password and link will expire in 24 hours";

        public AuthorizationViaUserForm(AuthorizationViaUserBean bean)
        {
            InitializeComponent();
            this.bean = bean;
            bean.UpdateGUIAfterLoading += new BoolHandler(UpdateGUIAfterLoading);
        }

        private void UpdateGUIAfterLoading(bool isLoaded)
        {
            if (isLoaded)
            {
                // The event may arrive on another thread, so the control updates are marshalled
                // onto the thread that owns the form.
                Invoke(new MethodInvoker(() =>
                {
                    // A null login shows the hint text instead.
                    loginLabelControl.Text = bean.AuthorizationInfo.Login ?? USER_LOGIN;
                    passwordTextEdit.EditValue = bean.AuthorizationInfo.Password;
                    if (bean.AuthorizationInfo.Url != null) {
                        hyperLinkEdit.EditValue = bean.AuthorizationInfo.Url;

                        // The form is widened by the text width minus the link's width, so the
                        // whole URL fits. For example, a URL measuring 400 in a 297-wide control
                        // adds 103; a shorter URL gives a negative difference and shrinks the
                        // form.
                        SizeF size = CreateGraphics().MeasureString(hyperLinkEdit.EditValue.ToString(), hyperLinkEdit.Font);
                        int difference = (int)size.Width - hyperLinkEdit.Width;
                        Width += difference;
                    }
                }));
            }
        }

        private void AuthorizationViaUserForm_Load(object sender, EventArgs e)
        {
            // A null user type selects the plain user variant, with no login form row and no link
            // row.
            bool isUserRole = bean.UserType == null;
            Text = String.Format(isUserRole ? USER_TITLE : COMMON_TITLE, bean.UserTypeName);
            // The label autosizes vertically, so its height change after the new text is set is
            // added to the form height.
            int h = toAutorizeLabelControl.Height;
            toAutorizeLabelControl.Text = isUserRole ? String.Format(TO_AUTORIZE_USER) : String.Format(TO_AUTORIZE_COMMON, bean.UserTypeName.ToLower());
            Height += toAutorizeLabelControl.Height - h;
            noteLabelControl.Text = isUserRole ? USER_NOTE : COMMON_NOTE;
            if (isUserRole)
            {
                copyLoginLayoutControlItem.ContentVisible = false;
                layoutControl.HideItem(loginFormLayoutControlItem);
                layoutControl.HideItem(hyperLinkLayoutControlItem);
                // Hiding the rows leaves their space empty unless the form height is reduced by
                // their combined height.
                Height -= loginFormLayoutControlItem.Height + hyperLinkLayoutControlItem.Height;
            }
            else
            {
                loginFormLabelControl.Text = bean.UserType.Equals(bean.UserTypes.Player) ? LOGIN_FORM_PLAYER : LOGIN_FORM;
            }
            // The adjusted size becomes the smallest size the user can drag the form to.
            MinimumSize = Size;
        }

        private void copyLoginHyperLinkEdit_OpenLink(object sender, OpenLinkEventArgs e)
        {
            // Marking the event handled keeps the hyperlink from opening its text, so the click
            // only copies.
            e.Handled=true;
            Clipboard.SetText(bean.AuthorizationInfo.Login);
        }
            
        private void copyPasswordHyperLinkEdit_OpenLink(object sender, OpenLinkEventArgs e)
        {
            e.Handled=true;
            Clipboard.SetText(bean.AuthorizationInfo.Password);
        }

        private void closeButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void AuthorizationViaUserForm_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview lets the form see this shortcut before the focused control does. It does
            // nothing when there is no URL.
            if (e.Control && e.KeyCode == Keys.Q && bean.AuthorizationInfo.Url != null) {
                Clipboard.SetText(bean.AuthorizationInfo.Url);
            }
        }
    }
}
