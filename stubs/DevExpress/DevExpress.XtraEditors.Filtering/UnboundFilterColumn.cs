// Stand-in for the DevExpress type DevExpress.XtraEditors.Filtering.UnboundFilterColumn (not served here), written from the callers in this tree: called members only.
using System;
using DevExpress.Data.Filtering.Helpers;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors.Filtering
{
    /// <summary>A filter column given by its caption, field, type, editor and clause family.</summary>
    public class UnboundFilterColumn : FilterColumn
    {
        public UnboundFilterColumn(string columnCaption, string fieldName, Type columnType, RepositoryItem columnEditor, FilterColumnClauseClass clauseClass)
        {
            ColumnCaption = columnCaption;
            FieldName = fieldName;
            ColumnType = columnType;
            SetColumnEditor(columnEditor);
            ClauseClass = clauseClass;
        }
    }
}
