/*
 * Code-behind for the SMS editor of one language. Clicking a bar item inserts that item's content
 * into the message editor.
 */
using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Bars;
using DevExpress.Xpf.Editors;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.RegistrationSettings.View
{
	public partial class LocalizedSmsMessageView
	{
		public LocalizedSmsMessageView() 
		{
			InitializeComponent();  
		}

		void BarItem_OnItemClick(object sender, ItemClickEventArgs e)
		{
			// Passing true keeps the data on the clipboard after the application exits. This
			// replaces whatever the user had copied; Paste then inserts it at the editor's
			// selection.
			Clipboard.SetDataObject(e.Item.Content, true);
			MessageTextEdit.Paste();
		}
	}
}
