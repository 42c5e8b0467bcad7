// Stand-in for the DevExpress type DevExpress.XtraEditors.Filtering.FilterColumn (not served here), written from the callers in this tree: called members only.
using System;
using DevExpress.XtraEditors.Repository;
using DevExpress.Data.Filtering.Helpers;

namespace DevExpress.XtraEditors.Filtering
{
    /// <summary>A column the filter editor offers: its caption, type and editor.</summary>
    public class FilterColumn : DevExpress.Data.Filtering.Helpers.IBoundProperty
    {
        public string FieldName { get; set; }

        public string ColumnCaption { get; set; }

        public Type ColumnType { get; set; }

        public RepositoryItem ColumnEditor { get; private set; }

        public void SetColumnEditor(RepositoryItem editor)
        {
            ColumnEditor = editor;
        }

        /// <summary>The family of clauses the column offers.</summary>
        public virtual FilterColumnClauseClass ClauseClass { get; protected set; }

        string IBoundProperty.Name => FieldName;

        string IBoundProperty.DisplayName => ColumnCaption;

        Type IBoundProperty.Type => ColumnType;
    }
}
