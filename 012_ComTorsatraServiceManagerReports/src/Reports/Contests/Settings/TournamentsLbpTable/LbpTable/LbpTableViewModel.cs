/*
 * Backs the points-table editor. Places rows show consecutive place ranges built from the table's
 * place counts, percents rows show percent thresholds, and one extra row holds the losers' points.
 * After a range edit, an undone edit, an added row or a delete, the following ranges are moved or
 * stretched so each starts one past the previous range's To. Save turns the ranges back into
 * counts. Any change to the selection refreshes whether rows can be added or deleted.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Windows.Input;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using DevExpress.Mvvm;
using DevExpress.Xpf.Grid;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.TournamentsLbpTable.LbpTable;

internal class LbpTableViewModel : BaseViewModel
{
    private ObservableCollection<PlacesRowViewModel> places;
    private ObservableCollection<PlacesRowViewModel> selectedItems;
    private ObservableCollection<PercentsRowViewModel> percents;

    /// <param name = "table">table points</param>
    public LbpTableViewModel(TltPointsTable table)
    {
        ValidateRangeCommand = new DelegateCommand<GridRowValidationEventArgs>(OnValidateRange);
        RangeChangedCommand = new DelegateCommand<CellValueChangedEventArgs>(OnRangeChanged);
        AddRowCommand = new DelegateCommand(OnAddRow, CanAddRow);
        DeleteRowsCommand = new DelegateCommand(OnDeleteRows, CanDeleteRows);

        places = new ObservableCollection<PlacesRowViewModel>();
        percents = new ObservableCollection<PercentsRowViewModel>();

        // Place counts become consecutive ranges starting at 1: counts 1, 2 and 3 give 1–1, 2–3
        // and 4–6. A row that has both values is added to both grids.
        int rangeStartingPlace = 1;
        foreach (TltPointsTableRow row in table.Rows)
        {
            if (row.Places != null)
            {
                int to = rangeStartingPlace + row.Places.Value - 1;
                var placesRow = new PlacesRowViewModel(rangeStartingPlace, to, row.Points);
                placesRow.EditCanceled += OnEditCanceled;
                places.Add(placesRow);
                rangeStartingPlace = to + 1;
            }
            if (row.Percents != null)
            {
                var percentsRow = new PercentsRowViewModel(row.Percents.Value, row.Points);
                percents.Add(percentsRow);
            }
        }
        // First throws if the table has no places row. Starting with that row selected lets the
        // add command run at once.
        selectedItems = new ObservableCollection<PlacesRowViewModel> { places.First() };
        selectedItems.CollectionChanged += SelectedItemsOnCollectionChanged;

        // The losers row goes last, and it is the only row that Save maps to LosersPoints.
        percents.Add(new PercentsRowViewModel(table.LosersPoints));
    }

    public ObservableCollection<PlacesRowViewModel> Places { get => places; set => SetPropertyValue(ref places, value); }
    public ObservableCollection<PlacesRowViewModel> SelectedItems { get => selectedItems; set => SetPropertyValue(ref selectedItems, value); }
    public ObservableCollection<PercentsRowViewModel> Percents { get => percents; set => SetPropertyValue(ref percents, value); }

    public ICommand ValidateRangeCommand { get; }
    public ICommand RangeChangedCommand { get; }
    public IDelegateCommand AddRowCommand { get; }
    public IDelegateCommand DeleteRowsCommand { get; }

    private void OnValidateRange(GridRowValidationEventArgs args)
    {
        int row = args.RowHandle;
        // The first range always starts at place 1, so its To must be at least 1.
        if (row == 0 && places[0].Range.To < 1)
        {
            args.IsValid = false;
            args.ErrorContent = "TO value must be at least 1 (FROM value of this range).\nTo undo changes press Esc.";
            return;
        }
        if (row < 1) return;
        // RowHandle is used directly as an index into places.
        Range rangeCurrent = places[row].Range;
        Range rangePrevious = places[row - 1].Range;
        if (rangeCurrent.From <= rangePrevious.From)
        {
            args.IsValid = false;
            args.ErrorContent = $"FROM value must be greater than {rangePrevious.From} (FROM value of previous range).\nTo undo changes press Esc.";
        }
    }

    private void OnRangeChanged(CellValueChangedEventArgs args)
    {
        if (args.Value is Range) AlignRanges(args.RowHandle);
    }

    /// <summary>
    /// An undone edit puts back the row's range, so the neighbours are realigned to it.
    /// </summary>
    private void OnEditCanceled(PlacesRowViewModel placesRow) => AlignRanges(places.IndexOf(placesRow));

    /// <summary>
    /// Row 0 is pinned to start at 1. For a later row, the previous row's To is pulled to just
    /// before the edited From, and ShiftRanges then moves the rows below it. Example: from 1–1,
    /// 2–3, 4–6, editing row 1 to 5–7 gives 1–4, 5–7, 8–10.
    /// </summary>
    private void AlignRanges(int row)
    {
        if (row == 0)
        {
            places[0].Range = new Range(1, places[0].Range.To);
        }
        if (row > 0)
        {
            int rangePreviousFrom = places[row - 1].Range.From;
            int rangeCurrentTo    = places[row    ].Range.From - 1;
            // This is the case OnValidateRange rejects (From not above the previous From), so the
            // ranges are left as they are.
            if (rangePreviousFrom > rangeCurrentTo) return;
            places[row - 1].Range = new Range(rangePreviousFrom, rangeCurrentTo);
        }

        ShiftRanges();
    }

    private void OnAddRow()
    {
        // The new row goes after whichever selected row is lowest in the grid. It covers the
        // single place right after that row's To, and ShiftRanges moves later rows down by one.
        // Selecting row 1 of 1–1, 2–3, 4–6 inserts 4–4 and moves 4–6 to 5–7.
        int selectedRow = selectedItems.Max(item => places.IndexOf(item));
        int newPlace = places[selectedRow].Range.To + 1;
        var placesRow = new PlacesRowViewModel(newPlace, newPlace, 0m);
        placesRow.EditCanceled += OnEditCanceled;
        places.Insert(selectedRow + 1, placesRow);
        ShiftRanges();
    }

    private bool CanAddRow()
    {
        return !IsReadOnly && SelectedItems.Count > 0;
    }

    private void OnDeleteRows()
    {
        // The first row is never removed. The rows that remain are re-chained by moving each From
        // to one past the previous To while keeping its own To, so a row grows rather than shifts.
        // Deleting 2–3 from 1–1, 2–3, 4–6 leaves 1–1, 2–6.
        foreach (var item in selectedItems.Where(item => places.IndexOf(item) != 0).ToList())
        {
            places.Remove(item);
        }
        for (int i = 1; i < places.Count; i++)
        {
            places[i].Range = new Range(places[i - 1].Range.To + 1, places[i].Range.To);
        }
    }

    private bool CanDeleteRows()
    {
        return !IsReadOnly && selectedItems.Any(item => places.IndexOf(item) != 0);
    }

    private void SelectedItemsOnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
    {
        AddRowCommand.RaiseCanExecuteChanged();
        DeleteRowsCommand.RaiseCanExecuteChanged();
    }

    private void ShiftRanges()
    {
        // Moves each row after the first by the same amount at both ends, which keeps its size, so
        // it starts one past the previous To. A row that already lines up gets a shift of 0.
        for (int i = 1; i < places.Count; i++)
        {
            int shift = places[i - 1].Range.To + 1 - places[i].Range.From;
            places[i].Range = new Range(places[i].Range.From + shift, places[i].Range.To + shift);
        }
    }

    public TltPointsTable Save()
    {
        // Ranges go back as counts (Range.Count), percents rows as thresholds with no places, and
        // the losers row only as LosersPoints. Single throws unless exactly one losers row exists;
        // the constructor adds one.
        IEnumerable<TltPointsTableRow> placeRows = places.Select(row => new TltPointsTableRow(row.Range.Count, percents: null, row.Points));
        IEnumerable<TltPointsTableRow> percentsRows = percents.Where(row => !row.LosersPoints).Select(row => new TltPointsTableRow(places: null, row.Percents, row.Points));
        IReadOnlyList<TltPointsTableRow> rows = placeRows.Concat(percentsRows).ToList();

        return new TltPointsTable(rows)
        {
            LosersPoints = percents.Single(row => row.LosersPoints).Points
        };
    }
}
