/*
 * Code-behind for the registration settings view; it only loads the content defined in XAML.
 */
using System.Windows.Controls;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.RegistrationSettings.View
{
	public partial class RegistrationSettingsView
	{
		public RegistrationSettingsView()
		{
			InitializeComponent();
		}
	}
}
