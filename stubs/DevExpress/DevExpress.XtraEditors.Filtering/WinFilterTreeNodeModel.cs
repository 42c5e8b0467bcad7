// Stand-in for the DevExpress type DevExpress.XtraEditors.Filtering.WinFilterTreeNodeModel (not served here), written from the callers in this tree: called members only.
using DevExpress.Data.Filtering;
using DevExpress.Data.Filtering.Helpers;

namespace DevExpress.XtraEditors.Filtering
{
    /// <summary>The model behind a filter control: the default operation a new clause of a property gets.</summary>
    public class WinFilterTreeNodeModel
    {
        public WinFilterTreeNodeModel(FilterControl control)
        {
            Control = control;
        }

        public FilterControl Control { get; }

        /// <summary>Equals for most columns, Like for text and AnyOf for lookups.</summary>
        public virtual ClauseType GetDefaultOperation(IBoundPropertyCollection properties, OperandProperty operandProperty)
        {
            var column = properties[operandProperty.PropertyName] as FilterColumn;
            if (column?.ClauseClass == FilterColumnClauseClass.String) return ClauseType.Like;
            if (column?.ClauseClass == FilterColumnClauseClass.Lookup) return ClauseType.AnyOf;
            return ClauseType.Equals;
        }
    }
}
