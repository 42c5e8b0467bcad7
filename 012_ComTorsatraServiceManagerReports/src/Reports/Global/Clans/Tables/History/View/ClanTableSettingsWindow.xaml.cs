/*
 * Code-behind for the clan table settings window. The constructor hands the view model to the base
 * window class and then loads the XAML layout.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Clans.Tables.History.View;

using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using System.Windows;

/// <summary>
/// Interaction logic for ClanTableSettingsWindow.xaml.
/// </summary>
internal partial class ClanTableSettingsWindow
{
    public ClanTableSettingsWindow(ClanTableSettingsViewModel viewModel) : base(viewModel)
    {
        this.InitializeComponent();
    }
}
