/*
 * Code-behind for the SMS editing window: the base constructor receives the view model before
 * InitializeComponent loads the markup.
 */
using System.Windows;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.RegistrationSettings.View
{
	partial class EditSmsMessageWindow
	{
		public EditSmsMessageWindow(EditSmsMessageViewModel viewModel) : base(viewModel)
		{
			InitializeComponent();
		}
	}
}
