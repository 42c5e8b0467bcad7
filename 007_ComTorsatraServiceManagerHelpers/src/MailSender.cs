/*
 * Sends a MailMessageBean through Utils.Mapi. System.Net.Mail.MailMessage is built only to parse
 * the recipient address and carry the subject and body. Any failure, including a bad address or a
 * failed MAPI logon, is logged. The user is then offered to save the body under an Errors folder
 * in the application's startup path.
 */
using System.Net.Mail;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.Helpers.Properties;

namespace Com.Torsatra.ServiceManager.Helpers
{
#pragma warning disable S1200 // Classes should not be coupled to too many other classes (Single Responsibility Principle)
    public class MailSender
#pragma warning restore S1200 // Classes should not be coupled to too many other classes (Single Responsibility Principle)
    {
        private readonly MailMessageBean messageBean;

        public MailSender(MailMessageBean messageBean)
        {
            this.messageBean = messageBean;
        }

        public void SendMessage()
        {
            try
            {
                var message = new System.Net.Mail.MailMessage();
                // MailAddressCollection.Add throws on a null, empty or malformed address, which
                // sends control to the fallback below.
                message.To.Add(messageBean.to);

                message.Subject = messageBean.subject;
                message.Body = messageBean.body;

                // Create and setup MAPI usage
                var mapi = new Utils.Mapi();
                // Try to Logon
                if (!mapi.Logon(new System.IntPtr(0)))
                {
                    string error;
                    // If reading the MAPI error itself fails, a fixed placeholder text is used so
                    // that the logon failure is still reported.
                    try { error = mapi.Error(); }
                    catch (System.Exception e) { MessageHelper.LogGUIError(e); error = "##unable to get error information##"; }
                    throw new System.Exception("MAPILogon failed! : " + error);
                }

                // Add recipient with a resolved label
                mapi.AddRecip("Service Manager error report", message.To.ToString(), false);

                // Send the message
                mapi.Send(message.Subject, message.Body);
                // Never forget to logoff :)
                mapi.Logoff();
            }
            catch (System.Exception ex)
            {
                // Every failure ends here, so the report body is offered for saving instead of
                // being lost.
                MessageHelper.LogGUIError("Can't send error by e-mail.", ex);
                StoreMessage(messageBean.body);
            }
        }

        private static void StoreMessage(string messageBody)
        {
            try
            {
                var folder = Application.StartupPath + "\\Errors";
                var now = System.DateTime.Now;
                var date = now.ToLongDateString();
                // The name uses the culture's long date format and unpadded time parts, e.g.
                // "(14_5_9_27)", with no extension.
                var fileName = $@"{folder}\{date}({now.Hour}_{now.Minute}_{now.Second}_{now.Millisecond})";
                if (MessageHelper.ShowQuestionMessage(string.Format(Resources.QUESTION_SAVE_ERROR, fileName)) == DialogResult.Yes)
                {
                    if (!System.IO.Directory.Exists(folder))
                    {
                        System.IO.Directory.CreateDirectory(folder);
                    }
                    // FileMode.Create overwrites a file with the same name.
                    var fileStream = new System.IO.FileStream(fileName, System.IO.FileMode.Create);
                    var contents = System.Text.Encoding.Default.GetBytes(messageBody);
                    fileStream.Write(contents, 0, contents.Length);
                    fileStream.Close();
                }
            }
            catch (System.Exception)
            {
                // Any failure while asking, creating the folder or writing shows a single generic
                // error.
                MessageHelper.ShowErrorMessage(Resources.ERROR_SAVE_ERROR);
            }
        }

    }
}
