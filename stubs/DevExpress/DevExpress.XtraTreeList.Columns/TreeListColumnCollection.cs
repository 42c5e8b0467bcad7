// Stand-in for the DevExpress type DevExpress.XtraTreeList.Columns.TreeListColumnCollection (not served here), written from the callers in this tree: called members only.
using System.Collections.ObjectModel;
using System.Linq;

namespace DevExpress.XtraTreeList.Columns
{
    /// <summary>The columns of a tree list, also found by field name.</summary>
    public class TreeListColumnCollection : Collection<TreeListColumn>
    {
        private readonly TreeList treeList;

        public TreeListColumnCollection(TreeList treeList)
        {
            this.treeList = treeList;
        }

        public TreeListColumn this[string fieldName] => this.FirstOrDefault(c => c.FieldName == fieldName || c.Name == fieldName);

        public void AddRange(TreeListColumn[] columns)
        {
            foreach (var column in columns) Add(column);
        }

        public TreeListColumn AddField(string fieldName)
        {
            var column = new TreeListColumn { FieldName = fieldName, Caption = fieldName, VisibleIndex = Count };
            Add(column);
            return column;
        }

        protected override void InsertItem(int index, TreeListColumn item)
        {
            base.InsertItem(index, item);
            for (var i = 0; i < Count; i++) this[i].AbsoluteIndex = i;
            treeList?.RefreshTexts();
        }
    }
}
