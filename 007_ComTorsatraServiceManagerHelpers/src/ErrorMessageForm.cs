using System.Windows.Forms;
using Com.Torsatra.ServiceManager.General;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;

namespace Com.Torsatra.ServiceManager.Helpers
{
    /// <summary>
    /// Error report form
    /// </summary>
    public partial class ErrorMessageForm : XtraForm
	{
        private readonly MailMessageBean message;

		private ErrorMessageForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			Icon = AppConstants.AppIcon;
            // A BarManager tied to this form serves as the memo's menu manager, so its context
            // menu is a DevExpress menu.
            this.barManager = new BarManager { Form = this };
            this.messageField.MenuManager = barManager;
        }
        /// <summary>
        /// Error report form
        /// </summary>
        /// <param name="message">Error report message bean</param>
		public ErrorMessageForm(MailMessageBean message) : this()
		{
			// Формируем сообщение
            this.message = message;
          
			// Устанавливаем текст сообщения
			messageField.Text =
				"To: " + message.to + "\r\n" +
				"Subject: " + message.subject + "\r\n" +
				"\r\nMessage:\r\n" + message.body;
			// Opens with nothing selected instead of the whole text highlighted.
			this.messageField.DeselectAll();
		}
	}
}
