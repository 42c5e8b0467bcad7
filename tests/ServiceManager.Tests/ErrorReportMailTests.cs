/*
 * Checks the internal error form's Send Error Report button in two runs. When the mail settings
 * hold an address, the report is written as one message into a fresh outbox folder. When the
 * address is empty, the send fails and a message dialog, answered Yes, saves the report under
 * Errors beside the executable. Both chains of modal forms are answered in order by
 * Dialogs.Answer. MailConfig is a shared singleton, so its address is put back in the finally
 * block whatever the outcome.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.Config.Settings;
using Com.Torsatra.ServiceManager.Helpers;
using Xunit;

namespace Com.Torsatra.ServiceManager.Tests
{
    public class ErrorReportMailTests
    {
        /// <summary>The Simple MAPI stand-in (stubs/Mapi) writes each message it is given here.</summary>
        internal static string NewOutbox()
        {
            // The GUID makes each folder unique, so a message left by an earlier run or another
            // test can never be counted by the Single lookup below.
            string outbox = Path.Combine(Path.GetTempPath(), "sm-outbox-" + Guid.NewGuid().ToString("N"));
            // The variable is set for the whole process, so each call redirects every later send
            // to the newest folder.
            Environment.SetEnvironmentVariable("MAPI_OUTBOX", outbox);
            return outbox;
        }

        [Fact]
        public void SendMailsTheReportToMailConfigToAndAFailingSendOffersToSaveIt()
        {
            string to = MailConfig.Instance.To;
            try
            {
                string outbox = NewOutbox();
                MailConfig.Instance.To = "support@example.com";
                // ClickLater rather than Click: the click runs after this timer tick returns, so
                // any dialog the send shows gets its own modal loop and can still be answered by
                // later ticks.
                Dialogs.Answer(() => MessageHelperTests.Process(new InvalidOperationException("Report failed")), form =>
                    form is InternalErrorForm && MessageHelperTests.ClickLater(form, "&Send Error Report"));

                // The search is recursive and Single demands exactly one message.txt anywhere
                // under the outbox: no message, or two sends, fail the test.
                string message = File.ReadAllText(Directory.GetFiles(outbox, "message.txt", SearchOption.AllDirectories).Single());
                Assert.StartsWith("To: Service Manager error report <SMTP:support@example.com>\nSubject: Service Manager Internal Error (version ", message);
                Assert.Contains("System.InvalidOperationException: Report failed", message);
                Directory.Delete(outbox, true);

                // No address: the send fails and the report is offered to be saved under Errors/.
                MailConfig.Instance.To = "";
                string errors = Path.Combine(Application.StartupPath, "Errors");
                // Whether Errors existed decides at the end whether the test removes the folder or
                // leaves it as it found it.
                bool existed = Directory.Exists(errors);
                // The files already present are recorded so that only the report saved by this run
                // is picked out below.
                string[] before = existed ? Directory.GetFiles(errors) : new string[0];
                string question = null;
                Dialogs.Answer(() => MessageHelperTests.Process(new InvalidOperationException("Report not sent")),
                    form => form is InternalErrorForm && MessageHelperTests.ClickLater(form, "&Send Error Report"),
                    form =>
                    {
                        if (!(form is MessageDialog)) return false;
                        question = MessageHelperTests.Control(form, "labelControl").Text;
                        return MessageHelperTests.Click(form, "Yes");
                    });

                // Except drops the files listed before, and Single requires that exactly one new
                // file was written.
                string saved = Directory.GetFiles(errors).Except(before).Single();
                Assert.Contains("Data were not saved to the file.", question);
                Assert.Contains("System.InvalidOperationException: Report not sent", File.ReadAllText(saved));
                File.Delete(saved);
                if (!existed)
                    Directory.Delete(errors);
            }
            finally
            {
                // Runs even when an assertion fails, so later tests see the address as it was.
                MailConfig.Instance.To = to;
            }
        }
    }
}
