using System.Windows.Forms;

namespace Com.Torsatra.ServiceManager.Helpers
{
    /// <summary>
    /// Provides a common method to display a message by abstracting users of the library 
    /// from provider of name and parameters of the message.
    /// The service notifies the application that it is to display a message,
    /// and the application displays it by calling a <see cref="DialogService"/> method.
    /// </summary>
    public class DialogService
    {
        /// <summary>
        /// Displays a question message with title.
        /// </summary>
        /// <param name="message">The message to display.</param>
        /// <param name="caption">The caption of window.</param>
        /// <returns>True if user clicked the "Yes" button, otherwise False.</returns>
        public bool ShowQuestionMessage(string message, string caption)
        {
            // Any result other than Yes, including closing the box, gives false.
            return MessageHelper.ShowQuestionMessage(message, caption) == DialogResult.Yes;
        }
        /// <summary>
        /// Displays a question message.
        /// </summary>
        /// <param name="message">The message to display.</param>
        /// <returns>True if user clicked the "Yes" button, otherwise False.</returns>
        public bool ShowQuestionMessage(string message)
        {
            // Same Yes-to-true rule as the captioned overload; the caption is left to
            // MessageHelper.
            return MessageHelper.ShowQuestionMessage(message) == DialogResult.Yes;
        }
        /// <summary>
        /// Displays an error message.
        /// </summary>
        /// <param name="message">The message to display.</param>
        public void ShowErrorMessage(string message)
        {
            // Only forwards to MessageHelper; the caller gets no result back.
            MessageHelper.ShowErrorMessage(message);
        }
    }
}
