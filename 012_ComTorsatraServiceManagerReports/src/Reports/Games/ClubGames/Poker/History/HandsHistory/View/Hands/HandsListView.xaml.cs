/*
 * Code-behind for the hands list. Whenever a grid control's visible row count changes, it stores
 * whether any rows are visible in an attached property that other bindings can read.
 */
using System.ComponentModel;
using System.Windows.Controls;
using Com.Torsatra.ServiceManager.Reports.Common;
using DevExpress.Xpf.Grid;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory.View.Hands
{
    internal partial class HandsListView : UserControl
    {
        public HandsListView()
        {
            InitializeComponent();
        }

        private void DataControlBase_OnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName != nameof(DataControlBase.VisibleRowCount))
            {
                return;
            }

            var control = (DataControlBase) sender;

            // For example, filtering the grid down to zero rows sets the property to false.
            control.SetValue(TreeListControlHelper.HasVisibleRowsProperty, control.VisibleRowCount> 0);
        }
    }
}
