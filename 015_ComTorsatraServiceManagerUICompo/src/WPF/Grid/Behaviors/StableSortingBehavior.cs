/*
 * Grid behavior that takes over every column sort comparison so that equal values keep a fixed
 * order given by their position in the source list. Values that are not comparable are compared by
 * their display text. The position tie-break applies only to grouped columns, and only when the
 * sort settings are not a mix of grouped and ungrouped entries.
 */
namespace Com.Torsatra.ServiceManager.UIComponents.WPF.Grid.Behaviors
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;
    using DevExpress.Data;
    using DevExpress.Mvvm.UI.Interactivity;
    using DevExpress.Xpf.Grid;

    public class StableSortingBehavior : Behavior<GridControl>
    {

        protected override void OnAttached()
        {
            AssociatedObject.CustomColumnSort += OnCustomColumnSort;
        }

        protected override void OnDetaching()
        {
            AssociatedObject.CustomColumnSort -= OnCustomColumnSort;
        }

        private void OnCustomColumnSort(object sender, CustomColumnSortEventArgs e)
        {
            var val1 = e.Value1;
            var val2 = e.Value2;
            var rowIndex1 = e.ListSourceRowIndex1;
            var rowIndex2 = e.ListSourceRowIndex2;
            var grid = e.Source;

            // The display text is used only when neither value implements IComparable.
            if (!(val1 is IComparable) && !(val2 is IComparable))
            {
                var fieldName = e.Column.FieldName;
                var rowHandle1 = grid.GetRowHandleByListIndex(rowIndex1);
                var rowHandle2 = grid.GetRowHandleByListIndex(rowIndex2);
                val1 = grid.GetCellDisplayText(rowHandle1, fieldName);
                val2 = grid.GetCellDisplayText(rowHandle2, fieldName);
            }

            var result = Comparer.Default.Compare(val1, val2);
            // Ties are broken by source list index. For example, two equal values at list indexes
            // 3 and 7 give -1 when ascending and 1 when descending.
            if (result == 0 &&
                e.Column.GroupIndex >= 0 &&
                !ContainsAdditionalSortedGridColumn(grid.SortInfo))
            {
                result = e.SortOrder == ColumnSortOrder.Ascending
                    ? Comparer<int>.Default.Compare(rowIndex1, rowIndex2)
                    : Comparer<int>.Default.Compare(rowIndex2, rowIndex1);
            }

            e.Result = result;
            e.Handled = true;
        }

        /// <summary>
        /// Returns true when some sort entries are ungrouped but not all of them. For example,
        /// grouped A plus sorted B gives 1 of 2 and returns true, so B decides the ties. With every
        /// entry grouped the method returns false.
        /// </summary>
        private static bool ContainsAdditionalSortedGridColumn(GridSortInfoCollection sortInfo)
        {
            var notGroupedInfo = sortInfo.Where(info => !info.IsGrouped).ToList();
            return notGroupedInfo.Count != 0 && notGroupedInfo.Count != sortInfo.Count;
        }
    }
}
