/*
 * Hosts the avatars pack editor, passing its view model to the base window before the XAML layout
 * loads.
 */
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Avatars.Pack.View
{
	/// <summary>
	///     Interaction logic for AvatarsPackWindow.xaml
	/// </summary>
	internal partial class AvatarsPackWindow : BaseWindow
	{
		public AvatarsPackWindow(AvatarsPackViewModel viewModel)
			: base(viewModel)
		{
			InitializeComponent();
		}
	}
}
