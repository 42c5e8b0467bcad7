// Stand-in for the DevExpress type DevExpress.XtraGrid.Views.Base.BaseView (not served here), written from the callers in this tree: called members only.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraGrid.Views.Base
{
    /// <summary>A way of showing a grid's data; it raises the mouse and key events of its grid.</summary>
    public class BaseView : Component, ISupportInitialize
    {
        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        private GridControl gridControl;

        public GridControl GridControl
        {
            get { return gridControl; }
            set
            {
                gridControl = value;
                if (gridControl != null && gridControl.MainView != this) gridControl.MainView = this;
            }
        }

        public event MouseEventHandler MouseDown;

        public event MouseEventHandler MouseUp;

        public event MouseEventHandler MouseMove;

        public event EventHandler Click;

        public event EventHandler DoubleClick;

        public event KeyEventHandler KeyDown;

        public event EventHandler Layout;

        /// <summary>Writes the shown rows' cells as tab-separated lines.</summary>
        public void ExportToXls(string fileName)
        {
            using (var writer = new System.IO.StreamWriter(fileName))
            {
                if (gridControl == null) return;
                foreach (DataGridViewRow row in gridControl.Rows)
                {
                    var cells = new string[row.Cells.Count];
                    for (var i = 0; i < cells.Length; i++) cells[i] = System.Convert.ToString(row.Cells[i].FormattedValue);
                    writer.WriteLine(string.Join("\t", cells));
                }
            }
        }

        internal void RaiseMouseDown(MouseEventArgs e) => MouseDown?.Invoke(this, e);

        internal void RaiseMouseUp(MouseEventArgs e) => MouseUp?.Invoke(this, e);

        internal void RaiseMouseMove(MouseEventArgs e) => MouseMove?.Invoke(this, e);

        internal void RaiseClick(EventArgs e) => Click?.Invoke(this, e);

        internal void RaiseDoubleClick(EventArgs e) => DoubleClick?.Invoke(this, e);

        internal void RaiseKeyDown(KeyEventArgs e) => KeyDown?.Invoke(this, e);

        internal void RaiseLayout() => Layout?.Invoke(this, EventArgs.Empty);

        /// <summary>The view's name (as the designer sets it).</summary>
        public string Name { get; set; }

        /// <summary>The number of rows shown.</summary>
        public int RowCount => gridControl?.Rows.Count ?? 0;

        /// <summary>The data object of a row, by row handle.</summary>
        public object GetRow(int rowHandle)
        {
            if (gridControl == null || rowHandle < 0 || rowHandle >= gridControl.Rows.Count) return null;
            return gridControl.Rows[rowHandle].DataBoundItem;
        }

        /// <summary>Pushes the value being edited into the cell.</summary>
        public void PostEditor()
        {
            if (gridControl != null && gridControl.IsCurrentCellDirty) gridControl.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        public event EventHandler GotFocus;

        public event KeyEventHandler KeyUp;

        internal void RaiseGotFocus(EventArgs e) => GotFocus?.Invoke(this, e);

        internal void RaiseKeyUp(KeyEventArgs e) => KeyUp?.Invoke(this, e);
    }
}
