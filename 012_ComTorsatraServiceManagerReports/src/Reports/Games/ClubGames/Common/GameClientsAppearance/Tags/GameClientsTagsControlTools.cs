/*
 * Hosts a DevExpress grid of tag appearance rows, relays grid and editor events to a tags
 * presenter, and carries out the presenter's requests on the grid. SetComponents must supply the
 * grid control, view and tag column before any other grid call. SetPresenter hooks selection
 * changes so the presenter can update menu state. Icon, name, colour and weight editor events are
 * either forwarded to the presenter or reformatted for display, and row count changes and cell
 * edits raise AppearancesChanged. Copying and deleting first close any open editor, so a pending
 * edit is committed before rows change.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using DevExpress.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common.GameClientsAppearance.Tags.View;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common.GameClientsAppearance.View;
using Com.Torsatra.ServiceManager.UIComponents.UserGUI.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common.GameClientsAppearance.Tags
{
    class GameClientsTagsControlTools : DevExpress.XtraEditors.XtraUserControl, IGameClientsTagsControl
    {
        /// <summary>
        /// Raised whenever the grid's row count or any cell value changes, so a subscriber can
        /// react to any edit of the appearance list.
        /// </summary>
        public Action AppearancesChanged;

        protected IDictionary<TagType, string> groupNames;
        protected IGamesClientsTagsMenu menu;
        protected IGameClientsTagsPresenter presenter;

        /// <summary>
        /// These grid parts stay null until SetComponents is called, and every grid method below
        /// depends on them.
        /// </summary>
        private DevExpress.XtraGrid.GridControl gridControl;
        private GridColumn tagGridColumn;
        private GridView gridView;

        /// <summary>
        /// Display text for a weight with an empty key; any non-empty key shows BOLD instead.
        /// </summary>
        protected const string NORMAL = "Normal";

        /// <summary>
        /// Weight key whose combo item is drawn in bold in the drop-down list.
        /// </summary>
        protected const string BOLD_ID = "bold";
        protected const string BOLD = "Bold";

        #region IGameClientsTagsControl

        /// <summary>
        /// Refreshes first so the row just appended to the bound list exists in the view. It then
        /// focuses that row's tag cell and opens the editor so the name can be typed straight away.
        /// </summary>
        public void TagAdded(AppearanceViewModel tag)
        {
            gridControl.RefreshDataSource();

            int rowHandle = gridView.FindRow(tag);
            gridView.FocusedRowHandle = rowHandle;
            gridView.FocusedColumn = tagGridColumn;
            gridView.ShowEditor();
        }

        public void BeginCopy()
        {
            // Commits any open cell edit before the presenter changes row values, so the edit is
            // neither lost nor written over by the copied state.
            gridView.CloseEditor();
        }

        public void EndCopy()
        {
            // Clears stale validation errors and refreshes so copied values and newly added rows
            // appear.
            gridView.ClearColumnErrors();
            gridControl.RefreshDataSource();
        }

        public void DeleteSelectedRows()
        {
            gridView.CloseEditor();

            // Sorting ascending and then deleting from the highest index down keeps the lower,
            // still pending indexes pointing at the same rows.
            var selection = GetSelectedRows().OrderBy(row => row).ToArray();
            gridView.ClearSelection();

            int count = selection.Length;
            int last = selection.Last();

            for (int i = count - 1; i >= 0; i--)
            {
                gridView.DeleteRow(selection[i]);
            }

            // Picks the row that followed the last deleted one, capped at the last remaining row.
            // Example: seven rows with 2, 3 and 5 selected give 5 - 3 + 1 = 3, which is now the
            // row that was 6. With five rows the cap gives min(3, 1) = 1. An empty grid gives -1,
            // and nothing is selected.
            int focusedRowIndex = Math.Min(last - count + 1, gridView.DataRowCount - 1);
            if (focusedRowIndex < 0)
                return;

            gridView.SelectRow(focusedRowIndex);
        }

        /// <summary>
        /// Group rows are excluded, and an empty selection gives a new empty list.
        /// </summary>
        public IReadOnlyList<AppearanceViewModel> GetSelectedTags()
        {
            var selectedRows = GetSelectedRows();
            if (!selectedRows.Any())
                return new List<AppearanceViewModel>();

            var tags = selectedRows
                .Select(rowIndex => gridView.GetRow(rowIndex))
                .Cast<AppearanceViewModel>()
                .ToList();

            return tags;
        }

        public void SetImage(Image image)
        {
            // Converts the image to bytes once, in a format chosen from its pixel format. A null
            // image stays null, so the cells are cleared.
            object byteArrayImage = image != null ? ImageUtils.ToByteArray(image, ByteImageConverter.GetImageFormatByPixelFormat(image)) : null;
            foreach (var rowIndex in GetSelectedRows())
            {
                // Writes into the focused column for each selected row, so the image lands in
                // whichever icon column is being edited.
                gridView.SetRowCellValue(rowIndex, gridView.FocusedColumn, byteArrayImage);
            }
        }

        public void ShowImageError(string error)
        {
            gridView.SetColumnError(gridView.FocusedColumn, error);
        }

        #endregion IGameClientsTagsControl


        protected void SetImageDialogFilter(RepositoryItemPictureEdit pictureEdit)
        {
            pictureEdit.OpenFileDialogFilter = "Images (*.png, *.gif, *.jpg, *.jpeg, .*jpe, *.jfif)|*.png;*.gif;*.jpg;*.jpeg;.*jpe;*.jfif";
        }

        protected void SetComponents(DevExpress.XtraGrid.GridControl gridControl, GridView gridView, GridColumn tagGridColumn)
        {
            this.gridControl = gridControl;
            this.gridView = gridView;
            this.tagGridColumn = tagGridColumn;
        }

        public void SetMenu(IGamesClientsTagsMenu menu)
        {
            this.menu = menu;
        }

        public void SetData(IReadOnlyList<AppearanceViewModel> tags)
        {
            gridControl.DataSource = tags;
        }

        public void SetGroupNames(IDictionary<TagType, string> groupNames)
        {
            this.groupNames = groupNames;
        }

        public void SetPresenter(IGameClientsTagsPresenter presenter)
        {
            this.presenter = presenter;
            // Selection changes reach the presenter only after this call attaches the handler.
            gridView.SelectionChanged += new SelectionChangedEventHandler(gridView_SelectionChanged);
        }

        void gridView_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            presenter.TagsSelectionChanged();
        }

        protected void gridView_RowCountChanged(object sender, EventArgs e)
        {
            AppearancesChanged?.Invoke();
        }

        protected void gridView_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            AppearancesChanged?.Invoke();
        }

        protected void gridView_CalcRowHeight(object sender, DevExpress.XtraGrid.Views.Grid.RowHeightEventArgs e)
        {
            // Caps each row at 42 pixels, so a tall icon cannot grow its row.
            e.RowHeight = Math.Min(e.RowHeight, 42);
        }

        protected void iconRepositoryItemImageEdit_EditValueChanging(object sender, ChangingEventArgs e)
        {
            // A non-null value holds the new icon bytes; they are decoded and validated, and a
            // rejected image cancels the change so the cell keeps its old icon. A null value means
            // the icon was removed, and the presenter clears the selected rows' images.
            if (e.NewValue != null)
            {
                var newImage = ImageUtils.ToImage((byte[])e.NewValue);
                if (!presenter.ValidateImage(newImage))
                {
                    e.Cancel = true;
                }
            }
            else
            {
                presenter.ClearImage();
            }
        }

        protected void tagRepositoryItemComboBox_EditValueChanged(object sender, EventArgs e)
        {
            var combo = (ComboBoxEdit)sender;
            var tag = (AppearanceViewModel)gridView.GetFocusedRow();
            // Passes the focused row and the text currently typed or chosen; the presenter only
            // checks whether that text is empty to decide if copying settings is enabled.
            presenter.TagNameChanged(tag, combo?.Text);
        }

        protected void iconRepositoryItem_DoubleClick(object sender, EventArgs e)
        {
            presenter.LoadImage();
        }

        protected void iconRepositoryItem_KeyDown(object sender, KeyEventArgs e)
        {
            // F2 opens a file, Ctrl+V or Shift+Insert pastes from the clipboard, and Delete
            // clears; the three checks are independent.
            if (e.KeyCode == Keys.F2)
            {
                presenter.LoadImage();
            }
            if ((e.Control && e.KeyCode == Keys.V) || (e.Shift && e.KeyCode == Keys.Insert))
            {
                presenter.PasteImage();
            }
            if (e.KeyCode == Keys.Delete)
            {
                presenter.ClearImage();
            }
        }

        protected void repositoryItemColorPickEdit_CustomDisplayText(object sender, DevExpress.XtraEditors.Controls.CustomDisplayTextEventArgs e)
        {
            // Shows the colour in HTML form: a known colour name such as Red, otherwise a hex code
            // such as #FF8000 for Color.FromArgb(255, 128, 0).
            Color color = (Color)e.Value;
            e.DisplayText = ColorTranslator.ToHtml(color);
        }

        protected void weightRepositoryItemComboBox_CustomDisplayText(object sender, CustomDisplayTextEventArgs e)
        {
            // The value may be a combo item or its bare key string. A null or empty key shows
            // Normal, and any other key shows Bold.
            string key = (e.Value as ComboDictionaryItem<string>)?.Key ?? e.Value as string;
            e.DisplayText = string.IsNullOrEmpty(key) ? NORMAL : BOLD;
        }

        protected void weightRepositoryItemComboBox_Popup(object sender, EventArgs e)
        {
            var comboBox = (ComboBoxEdit)sender;
            // Highlights the item whose key matches the current value; a null value is matched as
            // an empty key.
            ComboHelper.SelectItemByKey(comboBox.EditValue as string ?? string.Empty, comboBox);
        }
        protected void weightRepositoryItemComboBox_CloseUp(object sender, CloseUpEventArgs e)
        {
            // Stores the chosen item's key string rather than the item itself, so the cell holds a
            // plain weight key; other values pass through unchanged.
            var selected = e.Value as ComboDictionaryItem<string>;
            if (selected != null)
                e.Value = selected.Key;
        }

        protected void weightRepositoryItemComboBox_DrawItem(object sender, ListBoxDrawItemEventArgs e)
        {
            var selected = (ComboDictionaryItem<string>)e.Item;
            // Only the item keyed BOLD_ID is rendered in bold.
            if (selected?.Key == BOLD_ID)
            {
                e.Appearance.FontStyleDelta = System.Drawing.FontStyle.Bold;
            }
        }

        #region IClrtGameClientsTagsControl

        public void SetTagColumnCaption(string caption)
        {
            tagGridColumn.Caption = caption;
        }

        private int[] GetSelectedRows()
        {
            // Group rows are filtered out because they carry no tag.
            var selectedRows = gridView.GetSelectedRows()
                .Where(row => !gridView.IsGroupRow(row))
                .ToArray();
            return selectedRows;
        }

        /// <summary>
        /// Checks data rows in display order and stops at the first invalid one, focusing that row
        /// and putting the error on the tag column. The whole data source is passed so the
        /// presenter can look for duplicate names. Returns true when every row passes.
        /// </summary>
        public bool ValidateTags()
        {
            // Errors left from an earlier run are removed first.
            gridView.ClearColumnErrors();
            var source = (ICollection)gridControl.DataSource;
            for (int i = 0; i < gridView.DataRowCount; ++i)
            {
                var tag = (AppearanceViewModel)gridView.GetRow(i);
                if (presenter != null)
                {
                    var error = presenter.ValidateTags(tag, source);
                    if (string.IsNullOrEmpty(error))
                        continue;

                    gridView.FocusedRowHandle = i;
                    gridView.SetColumnError(tagGridColumn, error);
                }

                return false;
            }

            return true;
        }

        #endregion IClrtGameClientsTagsControl
    }
}
