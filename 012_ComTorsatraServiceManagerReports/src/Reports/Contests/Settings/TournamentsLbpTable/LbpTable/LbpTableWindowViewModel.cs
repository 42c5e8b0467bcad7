/*
 * Wraps the table given to the window. Editing happens in an LbpTableViewModel built from it, and
 * Save replaces Table with a new table built from the edited rows.
 */
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using DevExpress.Mvvm;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.TournamentsLbpTable.LbpTable;

internal class LbpTableWindowViewModel : SaveViewModel
{
    public LbpTableWindowViewModel(TltPointsTable table)
    {
        Table = table;
        ViewModel = new LbpTableViewModel(Table);
    }

    public TltPointsTable Table { get; private set; }

    public LbpTableViewModel ViewModel { get; }

    protected override void Save()
    {
        Table = ViewModel.Save();
    }
}
