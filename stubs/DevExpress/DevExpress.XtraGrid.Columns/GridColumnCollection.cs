// Stand-in for the DevExpress type DevExpress.XtraGrid.Columns.GridColumnCollection (not served here), written from the callers in this tree: called members only.
using System.Collections.ObjectModel;
using System.Linq;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid.Columns
{
    /// <summary>The columns of a view, also found by field name; adding one ties it to the view.</summary>
    public class GridColumnCollection : Collection<GridColumn>
    {
        private readonly ColumnView view;

        public GridColumnCollection(ColumnView view)
        {
            this.view = view;
        }

        public GridColumn this[string fieldName] => this.FirstOrDefault(column => column.FieldName == fieldName);

        public GridColumn ColumnByFieldName(string fieldName)
        {
            return this[fieldName];
        }

        /// <summary>Adds a visible column for <paramref name="fieldName"/>.</summary>
        public GridColumn AddField(string fieldName)
        {
            var column = view.CreateColumn();
            column.FieldName = fieldName;
            column.Name = "col" + fieldName;
            column.VisibleIndex = Count;
            Add(column);
            return column;
        }

        public void AddRange(GridColumn[] columns)
        {
            foreach (var column in columns) Add(column);
        }

        protected override void InsertItem(int index, GridColumn item)
        {
            item.View = view;
            base.InsertItem(index, item);
            view.GridControl?.ShowColumns();
        }
    }
}
