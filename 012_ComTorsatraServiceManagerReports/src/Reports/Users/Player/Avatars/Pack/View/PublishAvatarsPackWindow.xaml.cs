/*
 * Hosts the publish dialog, passing its view model to the base window before the XAML layout
 * loads.
 */
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Avatars.Pack.View
{
	/// <summary>
	///     Interaction logic for PublishAvatarsPackWindow.xaml
	/// </summary>
	internal partial class PublishAvatarsPackWindow : BaseWindow
	{
		public PublishAvatarsPackWindow(PublishAvatarsPackViewModel viewModel)
			: base(viewModel)
		{
			InitializeComponent();
		}
	}
}
