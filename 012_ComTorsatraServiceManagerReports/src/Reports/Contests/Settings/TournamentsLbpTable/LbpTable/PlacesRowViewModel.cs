/*
 * One row of the places grid, holding a place range and its points. Through IEditableObject, the
 * grid calls BeginEdit to back up the range, and CancelEdit puts the backup back and raises
 * EditCanceled so LbpTableViewModel realigns the other rows; EndEdit only clears the editing flag.
 */
using System;
using System.ComponentModel;
using Com.Torsatra.ServiceManager.UIComponents.WPF;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.TournamentsLbpTable.LbpTable;

internal class PlacesRowViewModel : BaseViewModel, IEditableObject
{
    private Range range;
    private decimal points;
    private Range backup;
    private bool isEditing;

    public PlacesRowViewModel(int from, int to, decimal points)
    {
        range = new Range(from, to);
        this.points = points;
    }

    public Range Range { get => range; set => SetPropertyValue(ref range, value); }

    public event Action<PlacesRowViewModel> EditCanceled;

    public decimal Points { get => points; set => SetPropertyValue(ref points, value); }

    public void BeginEdit()
    {
        // Repeated BeginEdit calls during one edit keep the first backup, so Esc returns to the
        // range from before the edit began.
        if (isEditing) return;
        backup = new Range(range.From, range.To);
        isEditing = true;
    }

    public void EndEdit()
    {
        isEditing = false;
    }

    public void CancelEdit()
    {
        // Restores Range through the property, and the table then realigns neighbouring rows.
        Range = new Range(backup.From, backup.To);
        isEditing = false;
        EditCanceled?.Invoke(this);
    }
}
