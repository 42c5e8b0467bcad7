/*
 * Code-behind for the drops info control; whenever a grid's items source changes, its TableView
 * columns are fitted to their content.
 */
using System.Windows.Controls;
using DevExpress.Xpf.Grid;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Leaderboards.LeaderboardsList.DropsInfo.View {
  /// <summary>
  /// Логика взаимодействия для DropsInfoView.xaml
  /// </summary>
  public partial class DropsInfoView : UserControl {
    public DropsInfoView() {
      InitializeComponent();
    }

    private void DataControlBase_OnItemsSourceChanged(object sender, ItemsSourceChangedEventArgs e) {
      var grid = (GridControl) sender;
      ((TableView) grid.View).BestFitColumns();
    }
  }
}
