/*
 * Code-behind for a WPF user control that does nothing beyond loading its XAML-defined content in
 * the constructor.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.BonusAbuse.View
{
    using System.Windows;
    using System.Windows.Controls;

    public partial class BonusAbuseGameSettingsView : UserControl
    {
        public BonusAbuseGameSettingsView()
        {
            this.InitializeComponent();
        }
    }
}
