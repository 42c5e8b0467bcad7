/*
 * Table view behavior that subscribes to the grid's cell paste event when attached and
 * unsubscribes when detached, so the view keeps no handler after the behavior is removed.
 */
using DevExpress.Mvvm.UI.Interactivity;
using DevExpress.Xpf.Grid;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.LevelsStructure.View
{
    /// <summary>
    /// Pasting from clipboard should not affect first column (LevelNumber)
    /// </summary>
    public class CancelLevelNumberPastingFromClipboardBehavior : Behavior<TableView>
    {
        protected override void OnAttached()
        {
            base.AssociatedObject.ClipboardRowCellValuePasting += OnTableViewClipboardRowCellValuePasting;
        }

        protected override void OnDetaching()
        {
            base.AssociatedObject.ClipboardRowCellValuePasting -= OnTableViewClipboardRowCellValuePasting;
        }

        private void OnTableViewClipboardRowCellValuePasting(object sender, ClipboardRowCellValuePastingEventArgs e)
        {
            // The match uses the field name from nameof, so only cells in the LevelNumber column
            // are cancelled, and the other cells of a pasted row are left to paste.
            if (e.Column.FieldName == nameof(IPokerLevelsStructureLevelViewModel.LevelNumber))
                e.Cancel = true;
        }
    }
}
