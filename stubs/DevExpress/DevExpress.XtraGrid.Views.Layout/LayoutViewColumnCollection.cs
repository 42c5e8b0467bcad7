// Stand-in for the DevExpress type DevExpress.XtraGrid.Views.Layout.LayoutViewColumnCollection (not served here), written from the callers in this tree: called members only.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.Layout
{
    /// <summary>The columns of a layout view, typed as layout view columns.</summary>
    public class LayoutViewColumnCollection : IEnumerable<LayoutViewColumn>
    {
        private readonly GridColumnCollection columns;

        public LayoutViewColumnCollection(GridColumnCollection columns)
        {
            this.columns = columns;
        }

        public LayoutViewColumn this[string fieldName] => columns[fieldName] as LayoutViewColumn;

        public LayoutViewColumn this[int index] => columns[index] as LayoutViewColumn;

        public int Count => columns.Count;

        public IEnumerator<LayoutViewColumn> GetEnumerator()
        {
            return columns.OfType<LayoutViewColumn>().GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
