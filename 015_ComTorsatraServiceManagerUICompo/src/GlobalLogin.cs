/*
 * Gates the application with a local password tied to the current Windows account. The stored
 * config value is the Windows user name encoded with the password. A password is correct when
 * decoding with it gives back the current user's name. Login creates that value on first run,
 * accepts an empty password silently, and otherwise prompts until the password is correct or the
 * user cancels. ChangePassword re-encodes the value after checking the old password.
 */
using System;
using System.Security.Principal;
using Com.Torsatra.ServiceManager.UIComponents.UserGUI;
using Com.Torsatra.ServiceManager.Utils;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Config.Settings;

namespace Com.Torsatra.ServiceManager.UIComponents
{
    public class GlobalLogin
    {
        private string _user;
        /// <summary>
        /// Holds the last accepted password; each successful login, new account or change updates
        /// it.
        /// </summary>
        private string _password = "";

        public GlobalLogin()
        {
            _user = WindowsIdentity.GetCurrent().Name;
        }

        public string User { get { return _user; } }
        public string Password { get { return _password; } }

        /// <summary>
        /// Any exception from decoding counts as a wrong password rather than an error.
        /// </summary>
        private bool CheckPassword(string password)
        {
            string user = "";
            try
            {
                user = StringEncoderDecoder.Decode(ClientAuthConfig.Instance.User, password);
            }
            catch (Exception)
            {
                return false;
            }
            return user == _user;
        }

        public bool Login()
        {
            string user = ClientAuthConfig.Instance.User;
            if (user == null || user == "")
            {
                return NewAccount();
            }

            // An account saved with an empty password logs in without showing a dialog.
            if (CheckPassword(""))
            {
                _password = "";
                return true;
            }
            GlobalLoginForm loginForm = new GlobalLoginForm();
            // Re-shows the same form after each wrong attempt; only a correct password or a non-OK
            // dialog result ends the loop.
            while (true)
            {
                if (loginForm.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                    return false;
                if (CheckPassword(loginForm.Password))
                    break;
                MessageHelper.ShowErrorMessage(Properties.Resources.PASSWORD_INCORRECT);
            }
            _password = loginForm.Password;
            return true;
        }


        private bool NewAccount()
        {
            return NewPassword();
        }

        private bool NewPassword()
        {
            EnterNewPassword form = new EnterNewPassword();
            if (form.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                _password = form.Password;
                // The config stores this encoded user name, not the password itself.
                string user = StringEncoderDecoder.Encode(_user, _password);
                ClientAuthConfig.Instance.User = user;
                ClientAuthConfig.Instance.Save();
                return true;
            }
            return false;
        }

        public void ChangePassword()
        {
            ChangePasswordForm form = new ChangePasswordForm();
            if (form.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                return;
            // The old password must decode the stored value before anything is overwritten; on
            // failure nothing is saved.
            if (!CheckPassword(form.OldPassword))
            {
                MessageHelper.ShowErrorMessage(Properties.Resources.PASSWORD_INCORRECT);
                return;
            }

            _password = form.Password;
            string user = StringEncoderDecoder.Encode(_user, _password);
            ClientAuthConfig.Instance.User = user;
            ClientAuthConfig.Instance.Save();
        }
    }
}
