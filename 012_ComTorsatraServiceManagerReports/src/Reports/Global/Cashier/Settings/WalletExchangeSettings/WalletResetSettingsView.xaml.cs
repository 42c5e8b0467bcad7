/*
 * Code-behind for the reusable wallet reset settings control; it only loads its XAML layout.
 */
using System.Windows.Controls;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.WalletExchangeSettings
{
	internal partial class WalletResetSettingsView : UserControl
	{
		public WalletResetSettingsView()
		{
			InitializeComponent();
		}
	}
}
