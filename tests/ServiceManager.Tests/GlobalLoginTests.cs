/*
 * Tests the local login kept in ClientAuthConfig.User, which stores the current Windows account
 * name encoded with the local password. A first start with no stored user asks for a new password
 * and stores it. A later start accepts only the password the name decodes with. A password change
 * re-encodes the name. Each test sets and saves the stored user, then runs the call through
 * Dialogs.Answer, which fills the modal forms in the given order. Dispose puts the stored user
 * back after every test. The Dialogs helper below is shared with the other test classes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Principal;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.Config.Settings;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.UIComponents;
using Com.Torsatra.ServiceManager.UIComponents.UserGUI;
using Com.Torsatra.ServiceManager.Utils;
using Xunit;

// The WinForms tests share one display and the config singletons: no two tests run at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Com.Torsatra.ServiceManager.Tests
{
    public class GlobalLoginTests : IDisposable
    {
        /// <summary>
        /// A correct login must decode the stored user back to exactly this name.
        /// </summary>
        private static readonly string Account = WindowsIdentity.GetCurrent().Name;

        // The stored account is put back, so later tests meet the preferences as they were.
        private readonly string storedUser = ClientAuthConfig.Instance.User;

        /// <summary>
        /// xUnit builds a new instance for each test and disposes it afterwards, so the user
        /// captured when the instance was built is restored and saved after every test.
        /// </summary>
        public void Dispose()
        {
            ClientAuthConfig.Instance.User = storedUser;
            ClientAuthConfig.Instance.Save();
        }

        [Fact]
        public void FirstStartAsksForANewPasswordAndStoresTheUserEncodedWithIt()
        {
            // An empty stored user is what makes Login take the first-start path with
            // EnterNewPassword.
            ClientAuthConfig.Instance.User = "";
            ClientAuthConfig.Instance.Save();
            var login = new GlobalLogin();

            bool ok = Dialogs.Answer(() => login.Login(),
                Dialogs.Fill<EnterNewPassword>(("passwordEdit", "first secret"), ("confirmEdit", "first secret")));

            Assert.True(ok);
            Assert.Equal(Account, ClientAuthConfig.Instance.User.Decode("first secret"));
        }

        [Fact]
        public void NextStartAcceptsOnlyThatPassword()
        {
            ClientAuthConfig.Instance.User = Account.Encode("secret");
            ClientAuthConfig.Instance.Save();
            var login = new GlobalLogin();
            var shown = new List<Form>();

            // The steps are used strictly in order. The wrong password makes the program show one
            // MessageDialog, which is closed. The login form then reappears and is filled with the
            // right password.
            bool ok = Dialogs.Answer(() => login.Login(),
                Dialogs.Fill<GlobalLoginForm>(("passwordEdit", "wrong")),
                Dialogs.Close<MessageDialog>(shown),
                Dialogs.Fill<GlobalLoginForm>(("passwordEdit", "secret")));

            Assert.True(ok);
            // Exactly one error message may appear: one for the wrong password, none for the right
            // one.
            Assert.Single(shown);
            Assert.Equal("secret", login.Password);
        }

        [Fact]
        public void ChangePasswordReEncodesTheUser()
        {
            ClientAuthConfig.Instance.User = Account.Encode("old secret");
            ClientAuthConfig.Instance.Save();
            var login = new GlobalLogin();

            Dialogs.Answer(() => { login.ChangePassword(); return true; },
                Dialogs.Fill<ChangePasswordForm>(("oldPasswordEdit", "old secret"), ("passwordEdit", "new secret"), ("confirmEdit", "new secret")));

            Assert.Equal(Account, ClientAuthConfig.Instance.User.Decode("new secret"));
            // Decoding with the old password must now throw; any exception type satisfies the
            // check.
            Assert.ThrowsAny<Exception>(() => ClientAuthConfig.Instance.User.Decode("old secret"));
        }
    }

    /// <summary>Answers the modal dialogs a call shows, in order, from a timer of the calling thread.</summary>
    internal static class Dialogs
    {
        /// <summary>
        /// The WinForms timer belongs to the calling thread, so its ticks are dispatched by
        /// whatever modal loop the call is running. Every 100 ms the last visible open form is
        /// offered to the first unused step. A step that returns false, such as one given the wrong
        /// form type, stays queued for a later tick. Example: with steps (login form, message
        /// dialog, login form), a tick seeing the message dialog while the first step is pending
        /// does nothing. When the call returns, every step must have been used or the test fails.
        /// </summary>
        public static T Answer<T>(Func<T> call, params Func<Form, bool>[] steps)
        {
            var queue = new Queue<Func<Form, bool>>(steps);
            using (var timer = new Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    // Once all steps are used, later ticks do nothing while the call finishes.
                    if (queue.Count == 0) return;
                    // Only visible forms count, and the last of them in OpenForms is taken as the
                    // dialog now waiting for an answer.
                    Form form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible);
                    if (form != null && queue.Peek()(form))
                        queue.Dequeue();
                };
                timer.Start();
                // The call runs synchronously here; the dialogs it opens are answered from inside
                // their own modal loops by the ticks.
                T result = call();
                Assert.Empty(queue);
                return result;
            }
        }

        /// <summary>Types the texts into the named editors of a T and presses its OK button.</summary>
        public static Func<Form, bool> Fill<T>(params (string editor, string text)[] texts) where T : Form
        {
            // Any other form type returns false, so the step waits. Single throws when an editor
            // name is missing or appears twice.
            return form =>
            {
                if (!(form is T)) return false;
                foreach (var (editor, text) in texts)
                    form.Controls.Find(editor, true).Single().Text = text;
                ((Button)form.Controls.Find("okBtn", true).Single()).PerformClick();
                return true;
            };
        }

        public static Func<Form, bool> Close<T>(List<Form> shown) where T : Form
        {
            return form =>
            {
                if (!(form is T)) return false;
                shown.Add(form);
                // Setting DialogResult on a modal form ends its modal loop without clicking any of
                // its buttons.
                form.DialogResult = DialogResult.OK;
                return true;
            };
        }
    }
}
