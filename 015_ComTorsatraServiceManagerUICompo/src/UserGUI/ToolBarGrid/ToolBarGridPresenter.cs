/*
 * Keeps a linked list of rows and pushes it to an IToolBarGrid view. Inserting or removing rows
 * edits this list, calls the subclass's Save, reloads the view, then restores focus by searching
 * the view for a matching row. Focus changes call FocusRow, which turns removal on or off.
 */
using System.Collections.Generic;
using System.Linq;

using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.UIComponents.UserGUI.ToolBarGrid
{
    public abstract class ToolBarGridPresenter<T, V>
                 where V : class, IToolBarGrid
    {
        protected readonly V view;

        /// <summary>
        /// Null until SetRows runs, so SetRows must come before any insert, remove or reload.
        /// </summary>
        private LinkedList<T> rows;

        protected abstract T CreteRow();

        protected abstract void Save();

        protected ToolBarGridPresenter(V view)
        {
            this.view = view;
        }

        protected void SetRows(ICollection<T> rows)
        {
            this.rows = new LinkedList<T>(rows);
            AddRows();
        }

        protected virtual void AddRows() => view.AddRows(rows.ToList());


        protected LinkedList<T> Rows => rows;

        protected T FocusedRow
        {
            get => GetRow(view.FocusedRowHandle);
            set
            { 
                // Every handle is checked, so with duplicate rows the last match keeps the focus.
                // If nothing matches, such as default after the whole list was removed, focus
                // stays put and FocusRow is not called.
                for (int rowHandle = 0; rowHandle < view.RowCount; rowHandle++)
                {
                    if (Equals(GetRow(rowHandle), value))
                    {
                        view.ClearSelection();
                        view.SelectRows(rowHandle, rowHandle);
                        view.FocusedRowHandle = rowHandle;
                        FocusRow();
                    }
                }
            }
        }

        /// <summary>
        /// Maps the view's selected handles to row objects.
        /// </summary>
        private ICollection<T> GetSelectedRows() => view.GetSelectedRows().Select(GetRow).ToList();

        public T GetRow(int row) => (T)view.GetRow(row);

        public virtual void InsertRow()
        {
            T newRow = CreteRow();
            rows.Insert(FocusedRow, newRow);
            Save();

            AddRows();

            FocusedRow = newRow;
        }

        private T GetFocusedRowWhenRemoved(ICollection<T> selectedRows)
        {
            // Example: with A,B,C,D and selection B,C, this returns D; with selection C,D it
            // returns B; with all rows selected it returns default. An empty selection makes First
            // throw.
            var firstRowNode = rows.Find(selectedRows.First());
            var lastRowNode = rows.Find(selectedRows.Last());

            if (lastRowNode != null && lastRowNode.Next != null)
                return lastRowNode.Next.Value;

            if (firstRowNode != null && firstRowNode.Previous != null)
                return firstRowNode.Previous.Value;

            return default;
        }

        public virtual void RemoveRows()
        {
            var selectedRows = GetSelectedRows();
            var focusedRowWhenRemoved = GetFocusedRowWhenRemoved(selectedRows);
            foreach (var row in selectedRows)
            {
                rows.Remove(row);
            }
            Save();
            AddRows();
            FocusedRow = focusedRowWhenRemoved;
        }

        public virtual void FocusRow()
        {
            view.EnableRemoveRows(EnableDelete(FocusedRow));
        }

        /// <summary>
        /// By default deletion depends only on the list not being empty, not on the given row.
        /// </summary>
        protected virtual bool EnableDelete(T row) => rows.Any();
    }

}
