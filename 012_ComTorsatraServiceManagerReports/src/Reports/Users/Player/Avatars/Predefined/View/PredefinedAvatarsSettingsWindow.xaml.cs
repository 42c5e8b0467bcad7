/*
 * Code-behind for the settings window. It hands the view model to the base constructor, and
 * whenever the grid's items source changes, such as after Load or after a Save that drops deleted
 * packs, it refits the columns to their content.
 */
using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Grid;
using UIC = Com.Torsatra.ServiceManager.UIComponents.BaseUIC;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Avatars.Predefined.View;

internal partial class PredefinedAvatarsSettingsWindow
{
    public PredefinedAvatarsSettingsWindow(PredefinedAvatarsSettingsViewModel viewModel)
        : base(viewModel)
    {
        InitializeComponent();
    }

    private void GridControl_OnItemsSourceChanged(object sender,
                                                  ItemsSourceChangedEventArgs e)
    {
        var control = (GridControl)sender;

        var view = (TableView)control.View;

        view.BestFitColumns();
    }
}
