/*
 * Holds one WPF grid band: a header, its columns as an observable collection, and whether it is an
 * even band. For an even band the flag is also set on every column view model. An odd band leaves
 * the columns' flags as they were.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Com.Torsatra.ServiceManager.UIComponents.WPF;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.GridNavigators.Grid.Wpf;

public class BandViewModel : BaseViewModel
{
    public BandViewModel(string header, IReadOnlyList<ColumnViewModel> columnViewModels, bool isEvenBand)
    {
        Header = header;
        Columns = new ObservableCollection<ColumnViewModel>(columnViewModels);
        IsEvenBand = isEvenBand;

        if (isEvenBand)
        {
            foreach (ColumnViewModel columnViewModel in Columns)
            {
                columnViewModel.IsEvenBand = true;
            }
        }
    }

    public string Header { get; }

    public bool IsEvenBand { get; }

    // ReSharper disable once ReturnTypeCanBeEnumerable.Global
    public ObservableCollection<ColumnViewModel> Columns { get; }
}
