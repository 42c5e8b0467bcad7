// Stand-in for the DevExpress type DevExpress.Xpf.Editors.Filtering.FilterColumn (not served here), written from the callers in this tree: called members only.
using System;
using System.Windows;
using DevExpress.Data.Filtering.Helpers;
using DevExpress.Xpf.Editors.Settings;

namespace DevExpress.Xpf.Editors.Filtering
{
    /// <summary>A column the WPF filter control offers.</summary>
    public class FilterColumn : DependencyObject
    {
        public string ColumnCaption { get; set; }

        public string FieldName { get; set; }

        public Type ColumnType { get; set; }

        public BaseEditSettings EditSettings { get; set; }

        public FilterColumnClauseClass ClauseClass { get; set; }

        public virtual bool IsValidClause(ClauseType clause)
        {
            return true;
        }

        public virtual ClauseType GetDefaultOperation()
        {
            return ClauseType.Equals;
        }
    }
}
