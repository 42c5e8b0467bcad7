// Stand-in for the DevExpress type DevExpress.XtraEditors.Filtering.FilterColumn (not served here), written from the callers in this tree: called members only.
using System;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors.Filtering
{
    /// <summary>A column the filter editor offers: its caption, type and editor.</summary>
    public class FilterColumn
    {
        public string FieldName { get; set; }

        public string ColumnCaption { get; set; }

        public Type ColumnType { get; set; }

        public RepositoryItem ColumnEditor { get; private set; }

        public void SetColumnEditor(RepositoryItem editor)
        {
            ColumnEditor = editor;
        }
    }
}
