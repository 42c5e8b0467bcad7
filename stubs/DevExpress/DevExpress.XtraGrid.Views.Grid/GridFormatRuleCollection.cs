// Stand-in for the DevExpress type DevExpress.XtraGrid.Views.Grid.GridFormatRuleCollection (not served here), written from the callers in this tree: called members only.
using System.Collections.ObjectModel;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.Grid
{
    /// <summary>The format rules of a grid view.</summary>
    public class GridFormatRuleCollection : Collection<GridFormatRule>
    {
        /// <summary>Makes (without adding) a rule marking a column's unique or duplicate values.</summary>
        public GridFormatRule AddUniqueDuplicateRule(GridColumn column, AppearanceDefault appearance, FormatConditionUniqueDuplicateType type)
        {
            return new GridFormatRule { Column = column, Appearance = appearance, UniqueDuplicateType = type };
        }
    }
}
