/*
 * Routes exceptions and user messages to the main log and to MessageDialog. ErrorMsg logs every
 * exception first, then shows connection and logic failures as plain error dialogs and hands
 * anything else to InternalErrorForm. Every Show method ends in ShowMessageBox, which prefixes the
 * caption with "Service Manager. ". The Async variants start the same method through a delegate's
 * BeginInvoke and return without waiting.
 */
using System;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.Utils;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Logging;
using Com.Torsatra.ServiceManager.Helpers.Properties;

namespace Com.Torsatra.ServiceManager.Helpers
{
    public static class MessageHelper
    {
        private const string captionPrefix = "Service Manager. ";

        public static void Error(string caption, Exception e)
        {
            ErrorMsg(caption, e);
        }

        public static void ProcessGUIError(Exception e)
        {
            ErrorMsg("GUI Error", e);
        }

        /// <summary>
        /// Extension form, so callers can write ex.ProcessError(); the null caption is logged as
        /// "Error".
        /// </summary>
        public static void ProcessError(this Exception e)
        {
            ErrorMsg(null, e);
        }

        public static void ProcessErrorAsync(Exception ex)
        {
            // BeginInvoke runs ProcessError on a thread-pool thread; the caller does not wait for
            // any dialog to close.
            AsyncErrorShowInvoker dlg = ProcessError;
            dlg.BeginInvoke(ex, null, null);
        }


        private static void ErrorMsg(string caption, Exception e)
        {
            // The caption goes only into the log; the dialog caption is chosen by the exception
            // type below.
            if (StringUtils.IsTrimmedEmptyString(caption))
                caption = "Error";
            LogGUIError(caption, e);
            // Checks run in order, and any exception not matched by them opens the internal error
            // form.
            if (e is ConnectionException)
                ShowErrorMessage(e.Message, "Network error");
            else if (e is LogicException || e is ServerLogicException)
                ShowErrorMessage(e.Message, "Server logic error");
            else
                MailException(e);
        }

        public static void LogGUIError(string message)
        {
            LogGUIError(message, null);
        }

        public static void LogGUIError(Exception e)
        {
            // String.Empty yields the log text "Error in GUI " followed by the exception.
            LogGUIError(String.Empty, e);
        }

        public static void LogGUIError(string message, Exception e)
        {
            LogError("Error in GUI " + message, e);
        }

        public static void LogError(string message, Exception e)
        {
            ILog log = Logger.Instance.GetLog(AppConstants.LogName_Main);
            // A null exception selects the message-only overload, e.g. LogGUIError("save") logs
            // "Error in GUI save".
            if (e != null)
                log.error(message, e);
            else
                log.error(message);
        }

        public static void LogGUITrace(string message)
        {
            Logger.Instance.GetLog(AppConstants.LogName_Main).trace(message);
        }

        private static void MailException(Exception e)
        {
            // Opens InternalErrorForm modally with the exception; the calling thread waits until
            // it closes.
            InternalErrorForm frm = new InternalErrorForm(e);
            frm.ShowDialog();
        }


        public static void ShowErrorMessage(this string msg)
        {
            ShowErrorMessage(msg, Resources.COMMON_ERROR);
        }

        public static void ShowErrorMessageAsync(string msg)
        {
            AsyncMessageShowInvoker dlg = ShowErrorMessage;
            dlg.BeginInvoke(msg, null, null);
        }

        private static void ShowErrorMessage(string msg, string caption)
        {
            ShowMessageBox(msg, caption, MessageBoxIcon.Error);
        }
        
        public static void ShowErrorMessageWithHyperlink(string msg, Action hyperlinkAction)
        {
            // toolWindow is passed only to reach the hyperlink parameter; a null hyperlinkAction
            // leaves the link hidden.
            MessageDialog.Show(msg, captionPrefix + Resources.COMMON_ERROR, MessageBoxIcon.Error, MessageBoxButtons.OK, true, hyperlinkAction);
        }

        public static void ShowInfoMessage(string msg)
        {
            ShowMessageBox(msg, Resources.COMMON_INFO, MessageBoxIcon.Information);
        }

        public static void ShowInfoMessageAsync(string msg)
        {
            AsyncMessageShowInvoker dlg = ShowInfoMessage;
            dlg.BeginInvoke(msg, null, null);
        }

        public static void ShowWarningMessage(this string msg)
        {
            ShowWarningMessage(msg, MessageBoxButtons.OK);
        }

        public static void ShowWarningMessageAsync(string msg)
        {
            AsyncMessageShowInvoker dlg = ShowWarningMessage;
            dlg.BeginInvoke(msg, null, null);
        }

        public static DialogResult ShowWarningMessageYesNo(string msg)
        {
            // MessageDialog gives YesNo dialogs no close box, so they can't be dismissed with
            // Escape.
            return ShowWarningMessage(msg, MessageBoxButtons.YesNo);
        }

        public static DialogResult ShowWarningMessage(this string msg, MessageBoxButtons buttons)
        {
            return ShowMessageBox(msg, Resources.COMMON_WARNING, MessageBoxIcon.Warning, buttons);
        }

        public static DialogResult ShowQuestionMessage(this string msg)
        {
            return ShowQuestionMessage(msg, Resources.COMMON_WARNING);
        }

        public static DialogResult ShowQuestionMessage(string msg, string caption)
        {
            return ShowQuestionMessage(msg, caption, MessageBoxButtons.YesNo);
        }

        public static DialogResult ShowQuestionMessageOkCancel(string msg)
        {
            return ShowQuestionMessage(msg, Resources.COMMON_WARNING, MessageBoxButtons.OKCancel);
        }

        public static DialogResult ShowQuestionMessageYesNo(string msg)
        {
            return ShowQuestionMessage(msg, Resources.COMMON_WARNING, MessageBoxButtons.YesNo);
        }

        private static DialogResult ShowQuestionMessage(string msg, string caption, MessageBoxButtons buttons)
        {
            return ShowMessageBox(msg, caption, MessageBoxIcon.Question, buttons);
        }

        /// <summary>
        /// Signatures matching ProcessError and the one-argument Show methods, used only for
        /// BeginInvoke.
        /// </summary>
        private delegate void AsyncErrorShowInvoker(Exception ex);

        private delegate void AsyncMessageShowInvoker(string msg);

        private static void ShowMessageBox(string msg, string caption, MessageBoxIcon icon)
        {
            ShowMessageBox(msg, caption, icon, MessageBoxButtons.OK);
        }

        private static DialogResult ShowMessageBox(string msg, string caption, MessageBoxIcon icon, MessageBoxButtons buttons)
        {
            // Example: ShowErrorMessage(msg, "Network error") reaches the dialog as "Service
            // Manager. Network error".
            return MessageDialog.Show(msg, captionPrefix + caption, icon, buttons);
        }
    }
}
