/*
 * Wraps a DevExpress ColumnView to show report rows built from ReportData, and defines two small
 * event-argument types for object and selection changes. A caller sets the report data and the
 * GridControl, then calls Init, which adds one column per report descriptor and styles it through
 * SetColumnOptions and SetColumnFormat. Derived classes supply hit testing through CheckContext
 * and GetCellCoordinates, and viewModel must be set before any cell-level member runs. Mouse and
 * keyboard handlers on the view turn clicks on link cells, double-clicks and Enter into view model
 * calls, and report errors through MessageHelper.ProcessGUIError. The appearance, tooltip and
 * edit-image helpers all read per-cell values and property descriptors from the same view model.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BaseUI.Formatters;
using Com.Torsatra.ServiceManager.BaseUI.Property;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.GridNavigators.Grid;
using Com.Torsatra.ServiceManager.Utils;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.GridNavigators.Base;
using DevExpress.XtraBars;
using DevExpress.Utils;
using DevExpress.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.FilterEditor;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.GridNavigators
{
    /// <summary>
    /// Carries the business objects involved in a change, exposed read-only through Objects.
    /// </summary>
    public class ChangeObjectEventArgs : EventArgs
    {
        public ChangeObjectEventArgs(IReadOnlyList<BLBase> objects)
        {
            Objects = objects;
        }

        public IReadOnlyList<BLBase> Objects { get; }
    }

    /// <summary>
    /// Pairs a boolean with the object it applies to; both are fixed at construction and exposed
    /// read-only.
    /// </summary>
    public class ChangeSelectionArgs : EventArgs
    {
        private readonly bool newValue;
        private readonly BLBase changedObject;

        public ChangeSelectionArgs(bool newValue, BLBase changedObject)
        {
            this.newValue = newValue;
            this.changedObject = changedObject;
        }

        public bool NewValue
        {
            get { return newValue; }
        }

        public BLBase ChangedObject
        {
            get { return changedObject; }
        }
    }

    /// <summary>
    /// Derived classes decide which points count as grid cells and which rows are selected, and
    /// this base turns those answers into links, cursors, tooltips and copy actions.
    /// </summary>
    public abstract class BaseReportColumnView : IDisposable
    {
        /// <summary>
        /// Set by SetReportData and read by Init, the formatting code and the copy key check, so it
        /// must be assigned before Init.
        /// </summary>
        protected ReportData reportData;
        protected Font dataFont;
        protected Font dataBoldFont;
        protected Font controlFont;
        protected PopupMenu popupMenu;
        /// <summary>
        /// Created by SetFilterControlEditorAdapter and used when the filter editor opens, so the
        /// adapter must be set before the user opens it.
        /// </summary>
        protected FilterControlHandler filterControlHandler;
        protected GridReportViewModel viewModel;
        /// <summary>
        /// Armed by a left-button MouseDown and cleared by MouseUp; the Click handler only acts
        /// while it is set.
        /// </summary>
        private bool mouseLeftDown;

        protected BaseReportColumnView(ColumnView view)
        {
            View = view;

            // Columns come only from Init, so the view must not generate its own columns from the
            // data source.
            View.OptionsBehavior.AutoPopulateColumns = false;

            View.MouseDown += view_MouseDown;
            View.Click += view_Click;
            View.MouseUp += view_MouseUp;
            View.MouseMove += view_MouseMove;
            View.DoubleClick += view_DoubleClick;
            View.KeyDown += view_KeyDown;
            View.CellValueChanging += view_CellValueChanging;
            View.FilterEditorCreated += view_FilterEditorCreated;
            // CustomColumnSort only fires for columns in Custom sort mode, which SetColumnOptions
            // sets on every column it configures.
            View.CustomColumnSort += OnGridViewCustomColumnSort;

            // Fonts are built inside the base constructor, before any derived constructor body
            // runs.
            InitFonts();
        }

        private void InitFonts()
        {
            var fontFamilyName = AppearanceObject.DefaultFont.Name;

            // DisableDefaultFont swaps the family for the data and bold fonts only; controlFont
            // stays fixed.
            if (AppConstants.DisableDefaultFont)
            {
                fontFamilyName = "Arial Unicode MS";
            }

            if (UseDataFont)
            {
                dataFont = new Font(fontFamilyName, 8.0f);
            }

            dataBoldFont = new Font(fontFamilyName, 10.0f, FontStyle.Bold);
            controlFont = new Font("Tahoma", 8.0f, FontStyle.Regular);
        }

        /// <summary>
        /// Always true, so InitFonts always creates dataFont.
        /// </summary>
        private bool UseDataFont => true;

        /// <summary>
        /// Decides whether a client point lies where grid interaction applies; the click, move,
        /// double-click and key handlers all stop when it returns false.
        /// </summary>
        protected abstract bool CheckContext(Point point);

        /// <summary>
        /// Maps a client point to a field name and row handle, or returns null when no cell is
        /// there.
        /// </summary>
        protected abstract GridCellCoordinates GetCellCoordinates(Point mousePoint);

        public abstract IReadOnlyList<int> SelectedRows { get; set; }

        protected ColumnView View { get; }

        public IReadOnlyList<GridColumn> Columns => View.Columns.ToList();

        /// <summary>
        /// Subscriptions go straight to the view's own Layout event.
        /// </summary>
        public event EventHandler Layout
        {
            add
            {
                View.Layout += value;
            }

            remove
            {
                View.Layout -= value;
            }
        }

        public void SetMenu(PopupMenu menu)
        {
            popupMenu = menu;
        }

        public void SetFilterControlEditorAdapter(IFilterControlEditorAdapter filterControlEditorAdapter)
        {
            filterControlHandler = new FilterControlHandler(filterControlEditorAdapter);
        }

        /// <summary>
        /// Leaves appearance, other options and data settings out of the stream, and both save and
        /// restore use the same options, so restoring does not overwrite those settings.
        /// </summary>
        private static OptionsLayoutGrid GetSaveOptions()
        {
            return new OptionsLayoutGrid
            {
                StoreAppearance = false,
                StoreAllOptions = false,
                StoreDataSettings = false
            };
        }

        public void SaveLayoutToStream(MemoryStream memoryStream)
        {
            View.SaveLayoutToStream(memoryStream, GetSaveOptions());
        }

        public void RestoreLayoutFromStream(MemoryStream memoryStream)
        {
            View.RestoreLayoutFromStream(memoryStream, GetSaveOptions());
        }

        public void SetReportData(ReportData reportData)
        {
            this.reportData = reportData;
        }

        public IReadOnlyDictionary<string, PropDescWrapper> PropertyDescriptors => viewModel.ReportDescriptorsDictionary;

        public IObjectPropertiesDescriptor ObjectPropertiesDescriptor => reportData.ObjectPropertiesDescriptor;

        public IFormatProvider FormatProvider => reportData.FormatProvider;

        public int[] GetSelectedRows()
        {
            return View.GetSelectedRows();
        }

        public DataRow GetDataRow(int rowHandle)
        {
            return View.GetDataRow(rowHandle);
        }

        public int RowCount => View.DataRowCount;

        public IReadOnlyList<BLBase> GetObjects()
        {
            return viewModel.GetObjects();
        }

        protected void SetRowAppearance(int rowHandle, AppearanceObject appearance)
        {
            // Negative row handles are not data rows, so they get no data-driven color.
            if (rowHandle < 0)
            {
                return;
            }

            // The color comes from the whole row object; a missing formatter or a null result
            // keeps the grid's own color.
            var colorFormatter = reportData.ObjectPropertiesDescriptor?.ColorFormatter;
            if (colorFormatter != null)
            {
                var rowObject = viewModel.GetObject(rowHandle);
                Color? color = colorFormatter.Format(rowObject);
                if (color.HasValue)
                {
                    appearance.ForeColor = color.Value;
                }
            }
        }

        protected void SetAppearance(string fieldName, int rowHandle, AppearanceObject appearance)
        {
            if (rowHandle < 0)
            {
                return;
            }

            // Color and font style are resolved separately, so a cell can get either, both or
            // neither.
            var color = GetColor(fieldName, rowHandle);
            if (color.HasValue)
            {
                appearance.ForeColor = color.Value;
            }

            var fontStyle = GetFontStyle(fieldName, rowHandle);
            if (fontStyle.HasValue)
            {
                // The extra style is OR-ed onto the existing one, so a bold cell in a link field
                // becomes bold and underlined.
                appearance.Font = new Font(appearance.Font, appearance.Font.Style | fontStyle.Value);
            }
        }

        private Color? GetColor(string field, int row)
        {
            // Link cells get a fixed user color here and an underline in GetFontStyle, ahead of
            // any descriptor styling.
            if (viewModel.IsLinkField(field, row))
            {
                return UserColors.getColorById(7);
            }

            var value = viewModel.GetObject(row);
            var propertyDescriptor = viewModel.GetPropertyDescriptor(field);
            // With no descriptor for the field this yields null, and the default color stays.
            return propertyDescriptor?.GetColor(viewModel.GetValue(field, row), value);
        }

        private FontStyle? GetFontStyle(string field, int row)
        {
            if (viewModel.IsLinkField(field, row))
            {
                return FontStyle.Underline;
            }

            var obj = viewModel.GetObject(row);
            // Unlike GetColor, a missing row object returns null before the descriptor is asked.
            if (obj == null)
            {
                return null;
            }

            var propertyDescriptor = viewModel.GetPropertyDescriptor(field);
            return propertyDescriptor?.GetFontStyle(viewModel.GetValue(field, row), obj);
        }

        public GridControl GridControl
        {
            get
            {
                return View.GridControl;
            }

            set
            {
                View.GridControl = value;
                // Setting the control also makes this view its MainView; cursor tracking and key
                // handling measure against this control, so it must be set before the view
                // receives input.
                value.MainView = View;
            }
        }

        protected void CheckFormatProvider()
        {
            if (reportData.FormatProvider == null)
            {
                // Money columns call this during formatting, so a report with money columns needs
                // a FormatProvider before Init.
                throw new NullReferenceException("formatProvider can't be null");
            }
        }

        public virtual ToolTipControlInfo GetToolTipControlInfo(Point point)
        {
            // Returns null when the point hits no cell or the field yields no tooltip; an empty
            // string still produces a ToolTipControlInfo keyed by the row handle.
            var args = GetCellCoordinates(point);
            if (args == null)
            {
                return null;
            }

            var row = args.RowHandle;
            var toolTip = GetTooltip(args.FieldName, row);
            if (toolTip != null)
            {
                return new ToolTipControlInfo(row, toolTip);
            }

            return null;
        }

        private string GetTooltip(string fieldName, int rowHandle)
        {
            // Indexing by field name requires every field under the cursor to have an entry in
            // PropertyDescriptors.
            PropDescWrapper descriptor = PropertyDescriptors[fieldName];
            object value = viewModel.GetValue(fieldName, rowHandle);
            IPropertyDescriptor pd = viewModel.GetPropertyDescriptor(fieldName);
            IValuePropertyFormatter<string> valueFormatter = pd?.ValueDescriptionFormatter;
            // A description formatter takes precedence over every other rule, and a null result
            // from it becomes an empty string.
            if (valueFormatter != null)
            {
                return valueFormatter.Format(value, viewModel.GetObject(rowHandle)) ?? string.Empty;
            }

            if (value == null)
            {
                return null;
            }

            // Memo fields show their full text only when it is too wide: text measured with the
            // cell font as 60 pixels in a 100-pixel column returns an empty string instead.
            if (descriptor.IsShowAsMemo || pd != null && pd.IsMemo)
            {
                var cellValue = View.GetRowCellValue(rowHandle, fieldName);
                // The displayed cell value is read from the grid rather than the view model, and
                // null or DBNull gives no tooltip.
                if (cellValue == null || cellValue == DBNull.Value)
                {
                    return null;
                }

                var str = cellValue.ToString();
                var column = View.Columns[fieldName];
                if (TextRenderer.MeasureText(str, column.AppearanceCell.Font).Width < column.Width)
                {
                    return string.Empty;
                }

                return str;
            }

            return null;
        }

        protected virtual void SetColumnOptions(GridColumn column, PropDescWrapper desc, IPropertyDescriptor propertyDescriptor)
        {
            var columnFieldName = column.FieldName;
            column.OptionsColumn.AllowFocus = true;
            // Only the selection column stays editable; every other column is made read-only with
            // editing turned off.
            if (columnFieldName != BaseReportData.SELECTION_COLUMN_NAME)
            {
                column.OptionsColumn.ReadOnly = true;
                column.OptionsColumn.AllowEdit = false;
            }

            var servers = reportData.Servers;
            // Caption and tooltip prefer the property descriptor's text for the current servers
            // and fall back to the report descriptor.
            column.Caption = propertyDescriptor?.GetDisplayText(servers) ?? desc.DisplayName;
            column.ToolTip = propertyDescriptor?.GetDescriptionText(servers) ?? desc.DescriptionText;

            // Custom sort mode routes sorting through OnGridViewCustomColumnSort.
            column.SortMode = ColumnSortMode.Custom;

            // Direction and sort index are applied independently; a negative SortIndex leaves the
            // column's sort index unchanged.
            if (desc.Sorted)
            {
                if (desc.SortedByAscending.HasValue)
                {
                    column.SortOrder = desc.SortedByAscending.Value ? ColumnSortOrder.Ascending : ColumnSortOrder.Descending;
                }

                if (desc.SortIndex >= 0)
                {
                    column.SortIndex = desc.SortIndex;
                }
            }

            // The GUID column is added but hidden, so it stays available as a field without being
            // shown.
            column.Visible = columnFieldName != BaseReportData.GUID_STRING;

            SetColumnFormat(column.DisplayFormat, column.AppearanceCell, desc, propertyDescriptor);
        }

        public virtual void Init()
        {
            // BeginUpdate batches the column additions; the finally block calls EndUpdate even if
            // a descriptor throws, so the view is not left locked.
            View.BeginUpdate();
            try
            {
                foreach (var desc in reportData.ReportDescriptors)
                {
                    // Columns follow the order of ReportDescriptors.
                    var col = View.Columns.AddField(desc.Name);
                    SetColumnOptions(col, desc, reportData.GetPropertyDescriptor(desc.Name));
                }
            }
            finally
            {
                View.EndUpdate();
            }
        }

        /// <summary>
        /// Empty hook that SetDataColumnsOptions calls once per existing column; derived views
        /// override it to apply data-dependent settings.
        /// </summary>
        protected virtual void SetDataColumnOptions(GridColumn column, PropDescWrapper desc, IPropertyDescriptor propertyDescriptor)
        {
        }

        public virtual void SetDataColumnsOptions()
        {
            View.BeginUpdate();
            try
            {
                foreach (GridColumn column in View.Columns)
                {
                    // Looks the column up in the view model's descriptors rather than in
                    // reportData as Init does, so every column needs an entry there.
                    var desc = PropertyDescriptors[column.FieldName];
                    SetDataColumnOptions(column, desc, viewModel.GetPropertyDescriptor(column.FieldName));
                }
            }
            finally
            {
                View.EndUpdate();
            }
        }

        protected void CopySelectedRowsToClipboard()
        {
            // Uses the grid's own copy of the current selection.
            View.CopyToClipboard();
        }

        /// <summary>
        /// With no index given, the focused column is used, and a null FocusedColumn throws. Rows
        /// are read by data row handle from 0 up to DataRowCount.
        /// </summary>
        protected void CopyColumnByIndexToClipBoard(int? columnIndex = null)
        {
            var columnItemIndex = columnIndex ?? View.FocusedColumn.AbsoluteIndex;
            SetColumnToClipboard(GetColumnItem(View, columnItemIndex));
        }

        private static IReadOnlyList<object> GetColumnItem(ColumnView view, int columnIndex)
        {
            // The index is the column's position in View.Columns, matching AbsoluteIndex, and can
            // point at hidden columns such as the GUID column.
            var column = view.Columns[columnIndex];
            var rowCount = view.DataRowCount;
            var result = new List<object>();
            // Only non-negative data row handles are read, so group rows are not included.
            for (int rowHandle = 0; rowHandle < rowCount; rowHandle++)
            {
                var value = view.GetRowCellValue(rowHandle, column);
                result.Add(value);
            }

            return result;
        }

        private static void SetColumnToClipboard(IReadOnlyList<object> list)
        {
            // string.Join treats null entries as empty, so values 1, null and 3 become "1\n\n3"; a
            // whitespace-only result leaves the clipboard unchanged.
            var str = string.Join("\n", list);
            if (!string.IsNullOrWhiteSpace(str))
            {
                Clipboard.SetText(str);
            }
        }

        private void SetColumnFormat(FormatInfo formatInfo, AppearanceObject appearance, PropDescWrapper desc, IPropertyDescriptor propertyDescriptor)
        {
            // The inner property type picks the branch, and checks run in order, so money takes
            // precedence over everything else and a non-null DisplayFormat shuts out the edit-mask
            // branch.
            var innerType = desc.GetInnerProperty();

            // True when the property descriptor has its own ValueFormatter; money and TimeSpan
            // columns then keep their alignment but skip the report-level format.
            var customFormatter = (IValuePropertyFormatter<object>)propertyDescriptor?.ValueFormatter != null;

            if (typeof(IMoney).IsAssignableFrom(innerType))
            {
                // Throws here if reportData.FormatProvider is missing.
                CheckFormatProvider();
                appearance.TextOptions.HAlignment = HorzAlignment.Far;
                appearance.Options.UseTextOptions = true;
                if (!customFormatter)
                {
                    formatInfo.FormatType = FormatType.Custom;
                    formatInfo.Format = reportData.FormatProvider;
                }
            }
            else if (innerType == typeof(NumericLinkValue))
            {
                appearance.Options.UseTextOptions = true;
                appearance.TextOptions.HAlignment = HorzAlignment.Far;
            }
            else if (innerType == typeof(TimeSpan))
            {
                if (!customFormatter)
                {
                    formatInfo.FormatType = FormatType.Custom;
                    formatInfo.Format = new TimeSpanFormatProvider(desc.IsOldTimeSpanFormat);
                }
            }
            else if (desc.DisplayFormat != null)
            {
                // An empty DisplayFormat sets nothing and, being non-null, also keeps the
                // edit-mask and numeric branches from running.
                if (!desc.DisplayFormat.Equals(string.Empty))
                {
                    // Only DateTime is formatted as a date; any other type with a display format
                    // is treated as numeric.
                    formatInfo.FormatType = innerType == typeof(DateTime) ? FormatType.DateTime : FormatType.Numeric;
                    formatInfo.FormatString = desc.DisplayFormat;
                }
            }
            else if (desc.HasEditMask)
            {
                // Numeric, Percent and Integer masks all show two decimals, so 5 displays as 5.00;
                // Decimal masks use the custom pattern with one decimal.
                switch (desc.EditMask)
                {
                    case EditMaskKeys.Numeric:
                    case EditMaskKeys.Percent:
                    case EditMaskKeys.Integer:
                        formatInfo.FormatType = FormatType.Numeric;
                        formatInfo.FormatString = "N2";
                        break;

                    case EditMaskKeys.Decimal:
                        formatInfo.FormatType = FormatType.Custom;
                        formatInfo.FormatString = "##0.0";
                        break;

                    default:
                        formatInfo.FormatType = FormatType.None;
                        formatInfo.FormatString = string.Empty;
                        break;
                }
            }
            else if (TypeHelper.IsNumeric(innerType))
            {
                formatInfo.FormatType = FormatType.Numeric;
                // Numeric types with no format hints: integers use N0 (1234 shows as 1,234 under
                // en-US), other numbers use N with the culture's default decimals.
                formatInfo.FormatString = TypeHelper.IsInteger(innerType) ? "N0" : "N";
            }
            else
            {
                formatInfo.FormatType = FormatType.None;
                formatInfo.FormatString = string.Empty;
            }

            // FarAlignment is applied last, so it right-aligns a column of any type on top of
            // whichever branch ran.
            if (desc.FarAlignment)
            {
                appearance.TextOptions.HAlignment = HorzAlignment.Far;
                appearance.Options.UseTextOptions = true;
            }
        }

        private Point GetCurrentCursorPosition()
        {
            // Reads the live mouse position in GridControl coordinates, so Click, DoubleClick and
            // KeyDown, which carry no location, can still hit-test.
            return GridControl.PointToClient(Control.MousePosition);
        }

        private void view_MouseDown(object sender, MouseEventArgs e)
        {
            mouseLeftDown = e.Button == MouseButtons.Left;
        }

        private void view_Click(object sender, EventArgs e)
        {
            if (!mouseLeftDown)
            {
                return;
            }

            // Failures in this handler are reported through ProcessGUIError and do not propagate
            // out of the event.
            try
            {
                var point = GetCurrentCursorPosition();

                if (!CheckContext(point))
                {
                    return;
                }

                var gridCellCoordinates = GetCellCoordinates(point);
                if (gridCellCoordinates == null)
                {
                    return;
                }

                viewModel.OpenLink(gridCellCoordinates.FieldName, gridCellCoordinates.RowHandle);
            }
            catch (Exception ex)
            {
                MessageHelper.ProcessGUIError(ex);
            }
        }

        private void view_MouseUp(object sender, MouseEventArgs e)
        {
            mouseLeftDown = false;
        }

        private void view_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                // Off a cell, the field stays null and the row -1, and both are still passed to
                // GetCursor, so the view model's IsLinkField has to accept them.
                string field = null;
                var rowHandle = -1;
                var point = e.Location;
                if (CheckContext(point))
                {
                    var args = GetCellCoordinates(point);
                    if (args != null)
                    {
                        field = args.FieldName;
                        rowHandle = args.RowHandle;
                    }
                }

                GridControl.Cursor = GetCursor(field, rowHandle);
            }
            catch (Exception ex)
            {
                MessageHelper.ProcessGUIError(ex);
            }
        }

        private Cursor GetCursor(string fieldName, int row)
        {
            // Link cells get the hand cursor and everything else the default cursor.
            if (!viewModel.IsLinkField(fieldName, row))
            {
                return Cursors.Default;
            }

            return Cursors.Hand;
        }

        private void view_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                var point = GetCurrentCursorPosition();

                if (!CheckContext(point))
                {
                    return;
                }

                // Double-click calls the default action without passing the cell under the cursor;
                // the hit test only gates it.
                viewModel.CallDefaultAction();
            }
            catch (Exception ex)
            {
                MessageHelper.ProcessGUIError(ex);
            }
        }

        private void view_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                var point = GetCurrentCursorPosition();
                // Keys are ignored only when the cursor is over the grid but outside a valid
                // context; with the cursor off the grid they are still processed.
                if (GridControl.ClientRectangle.Contains(point) && !CheckContext(point))
                {
                    return;
                }

                // The return value sets Handled, which tells the grid the key was consumed.
                e.Handled = OnKeyDown(e.KeyCode, e.Control, e.Alt, e.Shift);
            }
            catch (Exception ex)
            {
                MessageHelper.ProcessGUIError(ex);
            }
        }

        private bool OnKeyDown(Keys keyCode, bool control, bool alt, bool shift)
        {
            if (control)
            {
                // Ctrl+C and Ctrl+Insert are always reported as handled, even when copying is
                // disabled, so they copy nothing in that case.
                if (keyCode == Keys.C || keyCode == Keys.Insert)
                {
                    if (reportData.EnableCopyAndExportData)
                    {
                        // Ctrl+Shift+C copies the focused column, and plain Ctrl+C copies the
                        // selected rows.
                        if (shift)
                        {
                            CopyColumnByIndexToClipBoard();
                        }
                        else
                        {
                            CopySelectedRowsToClipboard();
                        }
                    }

                    return true;
                }
            }

            // Apart from copy, only Enter without Alt or Ctrl is handled, with Shift allowed.
            if (alt || control || keyCode != Keys.Return)
            {
                return false;
            }

            // With nothing selected, Enter is left unhandled for the grid.
            if (viewModel.SelectedObjects.Count == 0)
            {
                return false;
            }

            // Shift+Enter calls OpenExplorer, and plain Enter calls the default action.
            if (shift)
            {
                viewModel.OpenExplorer();
            }
            else
            {
                viewModel.CallDefaultAction();
            }

            return true;
        }

        private void view_CellValueChanging(object sender, CellValueChangedEventArgs e)
        {
            try
            {
                // With the base column options, only the selection column can be edited, so this
                // normally reports changes to that column.
                viewModel.OnCellValueChanging(e.Column.FieldName, e.RowHandle, e.Value);
            }
            catch (Exception ex)
            {
                MessageHelper.ProcessGUIError(ex);
            }
        }

        protected void OnAfterSelectedObject()
        {
            viewModel.OnAfterSelectedObject();
        }

        private void view_FilterEditorCreated(object sender, FilterControlEventArgs e)
        {
            // Each filter column's editor is prepared by filterControlHandler, which must already
            // exist through SetFilterControlEditorAdapter.
            foreach (GridFilterColumn col in e.FilterControl.FilterColumns)
            {
                filterControlHandler.PrepareFilterColumnEditor(col);
            }
        }

        /// <summary>
        /// Handles a CustomRowCellEdit event by swapping in a text editor that shows the property's
        /// image, only when the descriptor supplies one; otherwise the default editor stays.
        /// </summary>
        protected void OnCustomRowCellEdit(
            object sender,
            CustomRowCellEditEventArgs e)
        {
            var rowHandle = e.RowHandle;
            if (rowHandle < 0)
            {
                return;
            }

            var field = e.Column.FieldName;
            IPropertyDescriptor propertyDescriptor = viewModel.GetPropertyDescriptor(field);
            if (propertyDescriptor == null)
            {
                return;
            }

            var image = GetEditImage(propertyDescriptor, field, rowHandle);
            if (image == null)
            {
                return;
            }

            // A new editor is built per call, with the image on the right when IsRightIcon is set
            // and on the left otherwise.
            e.RepositoryItem = new RepositoryItemTextEdit
            {
                ContextImage = image,
                ContextImageAlignment = propertyDescriptor.IsRightIcon
                    ? ContextImageAlignment.Far
                    : ContextImageAlignment.Near
            };
        }

        private void OnGridViewCustomColumnSort(object sender, CustomColumnSortEventArgs e)
        {
            // Only grouped columns are compared here; for the others Handled stays false and the
            // grid's default sort applies.
            if (e.Column.GroupIndex < 0)
            {
                return;
            }

            object value1 = e.Value1;
            object value2 = e.Value2;

            // When neither value is IComparable, both are compared as strings, with nulls staying
            // null; if only one is comparable, both are compared as they are.
            if (!(value1 is IComparable) && !(value2 is IComparable))
            {
                value1 = value1?.ToString();
                value2 = value2?.ToString();
            }

            int result = Comparer.Default.Compare(value1, value2);

            // Equal values are ordered by list-source index in the sort direction, so rows 7 and 3
            // sorted ascending put 3 first; this tie-break is skipped when non-grouped sort
            // columns exist alongside grouped ones.
            if (result == 0)
            {
                var index1 = e.ListSourceRowIndex1;
                var index2 = e.ListSourceRowIndex2;
                var sortOrder = e.SortOrder;
                if (!IsContainAdditionalSortedGridColumn(View.SortInfo))
                {
                    result = sortOrder == ColumnSortOrder.Ascending ? Comparer<int>.Default.Compare(index1, index2) : Comparer<int>.Default.Compare(index2, index1);
                }
            }

            e.Result = result;
            e.Handled = true;
        }

        private static bool IsContainAdditionalSortedGridColumn(GridColumnSortInfoCollection sortInfo)
        {
            var notGroupedItems = sortInfo.Where(info => !info.IsGrouped).ToList();
            // True only for a mix of at least one non-grouped entry and at least one grouped
            // entry: a grouped column plus a sorted column gives true, and a lone grouped column
            // gives false.
            return notGroupedItems.Count != 0 && !(notGroupedItems.Count == sortInfo.Count);
        }

        protected Image GetEditImage(IPropertyDescriptor propertyDescriptor, string field, int rowHandle)
        {
            var value = viewModel.GetValue(field, rowHandle);
            // The descriptor picks the image from the cell value and the row object.
            return propertyDescriptor.GetImage(value, viewModel.GetObject(rowHandle));
        }

        public void Dispose()
        {
            // Disposing releases the wrapped view.
            View.Dispose();
        }
    }
}
