using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.Config.Settings;
using Com.Torsatra.ServiceManager.Config.Settings.Logs;
using DevExpress.XtraEditors;

namespace Com.Torsatra.ServiceManager.Helpers
{
    /// <summary>
    /// A form to display the internal error message
    /// </summary>
    public partial class InternalErrorForm : XtraForm
    {
        private const string DEFAULT_CAPTION = "Service Manager Internal Error";
        private readonly MailMessageBean messageBean;

        /// <summary>
        /// Private, so the form is only built through the public constructor, which also prepares
        /// the report.
        /// </summary>
        private InternalErrorForm()
        {
            InitializeComponent();
            label2.Appearance.Font = new Font(label2.Appearance.Font, FontStyle.Bold);
            Text = DEFAULT_CAPTION;
            Icon = Com.Torsatra.ServiceManager.General.AppConstants.AppIcon;
            SkinManager.Instance.ApplySkin();

            // The Save Logs button is shown only in test mode.
            saveLogsSimpleButton.Visible = ClientSettingsConfig.Instance.IsTestMode;
        }

        /// <summary>
        /// Class constructor
        /// </summary>
        /// <param name="exception">an exception</param>
        public InternalErrorForm(Exception exception) : this()
        {
            // The trailing line break matches the separator the list overload adds after each
            // exception, so one exception gives the same body as a one-item list.
            this.messageBean = PrepareMessage(DEFAULT_CAPTION, GetExceptionInfoWithNested(exception) + "\r\n");
        }

        /// <summary>
        /// Return the message bean constructed from the given param
        /// </summary>
        /// <param name="caption">the caption to use</param>
        /// <param name="exceptions">exceptions contained in the mail</param>
        /// <returns>the message bean constructed from the given param</returns>
        private static MailMessageBean PrepareMessage(string caption, IReadOnlyList<Exception> exceptions)
        {
            // Each exception and its inner chain is followed by a line break. An empty list still
            // gives a report with caption, version and context text.
            var exs = exceptions.Aggregate(string.Empty,
                (current, exception) => current + $"{GetExceptionInfoWithNested(exception)}\r\n");
            return PrepareMessage(caption, exs);
        }

        /// <summary>
        /// Return the message bean constructed from the given params
        /// </summary>
        /// <param name="caption">the caption to use</param>
        /// <param name="exceptionInfo">additional information on the exception</param>
        /// <returns>the message bean constructed from the given params</returns>
        private static MailMessageBean PrepareMessage(string caption, string exceptionInfo)
        {
            var messageBean = new MailMessageBean
            {
                to = MailConfig.Instance.To,
            };
            // The same version suffix goes into both subject and body, so a report shows its build
            // without opening the details.
            var version = $@" (version {AutoUpdaterConfig.Instance.CurrentAppVersion}, {AutoUpdaterConfig.Instance.CurrentComVersion}; branch {AutoUpdaterConfig.Instance.CurrentAppBranch})";
            messageBean.subject = caption + version;
            // Body layout: caption and version, a blank line, the GUI context text, a blank line,
            // then the exception details.
            messageBean.body = caption + version + ":\r\n\r\n";
            messageBean.body += Com.Torsatra.ServiceManager.General.UserGUIContext.GetText() + "\r\n\r\n";
            messageBean.body += exceptionInfo;
            return messageBean;
        }

        /// <summary>
        /// Returns information on the exception and its children
        /// </summary>
        private static string GetExceptionInfoWithNested(Exception exception)
        {
            var exceptionInfo = exception.ToString();
            if (exception.InnerException != null)
            {
                // Walks down the InnerException chain; each deeper level is prefixed with NESTED
                // EXCEPTION.
                exceptionInfo += "\r\n\r\nNESTED EXCEPTION : " + GetExceptionInfoWithNested(exception.InnerException);
            }
            return exceptionInfo;
        }

        private void clickHereField_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ShowDetails(messageBean);
        }

        private static void ShowDetails(MailMessageBean bean)
        {
            // Modal: blocks until the details window is closed.
            var form = new ErrorMessageForm(bean);
            form.ShowDialog();
        }

        private void sendBtn_Click(object sender, EventArgs e)
        {
            // The button's DialogResult is OK, so the form closes after this send attempt whatever
            // its outcome.
            new MailSender(messageBean).SendMessage();
        }

        /// <summary>
        /// Show details of the exception
        /// </summary>
        /// <param name="exs">exceptions list to show</param>
        /// <param name="caption">the caption of the form</param>
        public static void ShowDetails(IReadOnlyList<Exception> exs, string caption)
        {
            // Entry point for a list of exceptions that shows the report without this form.
            ShowDetails(PrepareMessage(caption, exs));
        }

        /// <summary>
        /// Send a mail message with the details of the exception
        /// </summary>
        /// <param name="exs">exceptions list to show</param>
        /// <param name="caption">the caption of the form</param>
        public static void SendMessage(IReadOnlyList<Exception> exs, string caption)
        {
            // Sends a report for a list of exceptions without showing this form. It falls back to
            // disk the same way.
            new MailSender(PrepareMessage(caption, exs)).SendMessage();
        }
    }
}
