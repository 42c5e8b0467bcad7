/*
 * Command that replaces the bound rows with clipboard data. After confirming with the user if rows
 * already exist, it clears the list, pastes starting at the first column in Update paste mode, and
 * then restores focus, selection and the default paste mode.
 */
namespace Com.Torsatra.ServiceManager.UIComponents.WPF.Grid.Commands
{
    using System.Collections;
    using System.Linq;
    using DevExpress.Export;
    using DevExpress.Xpf.Grid;
    using Helpers;
    using Properties;

    public class PasteFromClipboardCommand
    {
        private readonly GridControl gridControl;
        private readonly DialogService dialogService;

        public PasteFromClipboardCommand(GridControl gridControl, DialogService dialogService)
        {
            this.gridControl = gridControl;
            this.dialogService = dialogService;
        }

        /// <summary>
        /// The items source is assumed to be an IList, so that it can be cleared.
        /// </summary>
        private IList Rows => (IList) gridControl.ItemsSource;

        private TableView TableView => (TableView) gridControl.View;

        public void Execute()
        {
            var rows = Rows;
            // If the user declines, the command stops before anything has been changed. An empty
            // list skips the question.
            if (rows.Count > 0 &&
                !dialogService.ShowQuestionMessage(Resources.DATA_WILL_BE_REPLACED_WITH_NEW_ONES_QUESTION))
            {
                return;
            }

            // The list is cleared first so that the pasted rows replace the old data rather than
            // joining it.
            rows.Clear();

            gridControl.Focus();
            TableView.PasteMode = PasteMode.Update;

            try
            {
                // Pasted columns line up from the first column, whatever column had focus.
                FocusFirstColumn();

                TableView.OnPaste();
            }
            finally
            {
                FocusFirstFocusableColumn();

                TableView.FocusedRowHandle = 0;
                gridControl.SelectedItems.Clear();
                gridControl.SelectItem(0);
                TableView.PasteMode = PasteMode.Default;
            }
        }

        private void FocusFirstColumn()
        {
            // First() throws when the grid has no columns.
            gridControl.CurrentColumn = gridControl.Columns.First();
        }

        private void FocusFirstFocusableColumn()
        {
            foreach (var column in gridControl.Columns)
            {
                if (column.AllowFocus)
                {
                    gridControl.CurrentColumn = column;

                    return;
                }
            }
        }
    }
}
