/*
 * Shows a list of ISelectedObject items in a borderless, read-only grid with a text column and a
 * link column, and lets the user toggle each item. Clicking a row's link cell flips that item's
 * Selected flag and refreshes the grid. Unselected items are then drawn struck through, and their
 * link text changes.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.User
{
    internal partial class SelectedObjectsControl : UserControl
    {
        public SelectedObjectsControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Optional formatter for the value column; when it is null, the value's own ToString is
        /// shown.
        /// </summary>
        public ObjectToStringHandler ObjectToString { private get; set; }

        public void SetSelectedObjects(IEnumerable<ISelectedObject> objects)
        {
            // The grid binds to the caller's objects, so toggles write straight back into them.
            gridControl.DataSource = objects;
            gridControl.RefreshDataSource();
        }

        private void gridView_RowCellClick(object sender, RowCellClickEventArgs e)
        {
            // Negative handles are not data rows, and only the link column acts as a toggle.
            if ((e.RowHandle < 0) || ((e.Column != selectedGridColumn))) return;
            var objectObj = (ISelectedObject) gridView.GetFocusedRow();
            objectObj.Selected = !objectObj.Selected;
            // Refreshing repaints the row, so the strikeout and the link text follow the new flag.
            gridControl.RefreshDataSource();
        }

        private void gridView_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            if ((e.RowHandle < 0) || (e.Column != valueGridColumn)) return;
            var getObject = (ISelectedObject) gridView.GetRow(e.RowHandle);
            // Selected items look normal, and unselected ones are struck out to mark them as
            // removed.
            e.Appearance.FontStyleDelta = getObject.Selected ? FontStyle.Regular : FontStyle.Strikeout;
        }

        private void gridView_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {
            if (e.Column == valueGridColumn)
                e.DisplayText = ObjectToString != null ? ObjectToString(e.Value) : e.Value.ToString();
            // A selected item offers "Remove", which clears Selected; an unselected item offers
            // "Restore".
            if (e.Column == selectedGridColumn)
                e.DisplayText = (bool) e.Value ? "Remove" : "Restore";
        }

        public delegate string ObjectToStringHandler(object value);
    }
}
