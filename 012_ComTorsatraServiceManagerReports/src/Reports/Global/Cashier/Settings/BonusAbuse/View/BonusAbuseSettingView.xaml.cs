/*
 * Code-behind for a WPF user control whose only logic resizes the grid's columns to fit their
 * content each time the grid gets a new items source.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.BonusAbuse.View
{
    using System.Windows.Controls;

    using DevExpress.Xpf.Grid;

    public partial class BonusAbuseSettingView: UserControl
    {
        public BonusAbuseSettingView()
        {
            this.InitializeComponent();
        }

        private void gridControlActivities_OnItemsSourceChanged(object sender, ItemsSourceChangedEventArgs e)
        {
            (this.GridControl.View as TableView)?.BestFitColumns();
        }
    }
}
