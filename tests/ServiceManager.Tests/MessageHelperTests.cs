/*
 * Checks which dialog MessageHelper.ProcessError shows for each kind of exception. A
 * ServerLogicException and a ConnectionException each get a MessageDialog with its own caption.
 * Any other exception gets InternalErrorForm, whose link opens ErrorMessageForm with the full
 * report. The helpers below are also used by other tests. Process wraps ProcessError for
 * Dialogs.Answer. Control finds one named control. Click searches buttons by text. ClickLater
 * posts a click to run after the current timer tick.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Helpers;
using Xunit;

namespace Com.Torsatra.ServiceManager.Tests
{
    public class MessageHelperTests
    {
        [Fact]
        public void ProcessErrorShowsTheDialogItsKindCallsFor()
        {
            string caption = null, text = null;
            Dialogs.Answer(() => Process(new ServerLogicException("Player is locked")), form =>
            {
                if (!(form is MessageDialog)) return false;
                caption = form.Text;
                text = Control(form, "labelControl").Text;
                Click(form, "OK");
                return true;
            });
            Assert.Equal("Service Manager. Server logic error", caption);
            Assert.Equal("Player is locked", text);

            Dialogs.Answer(() => Process(new ConnectionException("Server is not reachable")), form =>
            {
                if (!(form is MessageDialog)) return false;
                caption = form.Text;
                Click(form, "OK");
                return true;
            });
            Assert.Equal("Service Manager. Network error", caption);

            // Any other error: the internal error form, whose link shows the report in detail.
            string details = null;
            var opened = false;
            Dialogs.Answer(() => Process(new InvalidOperationException("Grid has no rows")),
                form =>
                {
                    if (!(form is InternalErrorForm)) return false;
                    caption = form.Text;
                    var link = (LinkLabel)Control(form, "clickHereField");
                    // After this tick: the details form runs a modal loop of its own.
                    form.BeginInvoke((Action)(() => typeof(LinkLabel)
                        .GetMethod("OnLinkClicked", BindingFlags.Instance | BindingFlags.NonPublic)
                        .Invoke(link, new object[] { new LinkLabelLinkClickedEventArgs(link.Links[0]) })));
                    // The assignment records that the link step ran and also yields true, so the
                    // step is used.
                    return opened = true;
                },
                form =>
                {
                    if (!(form is ErrorMessageForm)) return false;
                    details = Control(form, "messageField").Text;
                    Click(form, "Close");
                    return true;
                },
                form =>
                {
                    // InternalErrorForm is visible again once the details form closes; the details
                    // check keeps the form from being answered before the report was read.
                    if (!(form is InternalErrorForm) || details == null) return false;
                    Click(form, "&Don't Send");
                    return true;
                });
            Assert.True(opened);
            Assert.Equal("Service Manager Internal Error", caption);
            Assert.Contains("Subject: Service Manager Internal Error (version ", details);
            Assert.Contains("System.InvalidOperationException: Grid has no rows", details);
        }

        /// <summary>
        /// Returns true only to fit the Func&lt;T&gt; that Dialogs.Answer takes.
        /// </summary>
        internal static bool Process(Exception e)
        {
            MessageHelper.ProcessError(e);
            return true;
        }

        internal static Control Control(Form form, string name)
        {
            // Single throws when no control, or more than one, has the name.
            return form.Controls.Find(name, true).Single();
        }

        /// <summary>Clicks after the timer's tick, so that a dialog the click shows runs a modal loop of its own.</summary>
        internal static bool ClickLater(Form form, string buttonText)
        {
            form.BeginInvoke((Action)(() => Click(form, buttonText)));
            return true;
        }

        /// <summary>
        /// Depth-first search through all nested controls. It clicks the first Button whose Text
        /// matches exactly, mnemonic ampersand included, as in "&amp;Don't Send". It returns false
        /// when none matches.
        /// </summary>
        internal static bool Click(Control parent, string buttonText)
        {
            foreach (Control child in parent.Controls)
            {
                if (child is Button button && button.Text == buttonText)
                {
                    button.PerformClick();
                    return true;
                }
                if (Click(child, buttonText))
                    return true;
            }
            return false;
        }
    }
}
