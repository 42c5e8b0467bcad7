/*
 * Attaches masked text editors to grid columns and filter-editor columns whose type the injected
 * adapter says needs one. Both public entry points ask the adapter first and leave the column
 * untouched if no editor is required. Each created editor takes its mask from the adapter's
 * validity data for the type. On parse, it hands any non-null value of a different type to the
 * adapter for conversion. Type decisions, masks and parsing all come from the adapter; this class
 * only wires them into DevExpress editors.
 */
using System;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.GridNavigators.Base;
using DevExpress.Data.Filtering;
using DevExpress.XtraEditors.Filtering;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.FilterEditor;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.GridNavigators
{
    public class FilterControlHandler
    {
        #region Fields

        private readonly IFilterControlEditorAdapter extractor;

        #endregion

        #region Constructors and Destructors

        public FilterControlHandler(IFilterControlEditorAdapter extractor)
        {
            this.extractor = extractor;
        }

        #endregion


        /// <summary>
        /// Filter columns are checked against the inner type from FormattedObjectUtils, not the raw
        /// ColumnType, before asking the adapter.
        /// </summary>
        private Type GetColumnType(GridFilterColumn filterColumn)
        {
            return FormattedObjectUtils.GetFormattedObjectInnerType(filterColumn.ColumnType);
        }

        public void PrepareColumnEditor(Type propertyType, GridColumn column)
        {
            if (!extractor.IsEditorRequiredForType(propertyType))
            {
                return;
            }

            // Replaces whatever editor the column already had; ColumnFilterFix then runs with the
            // same type.
            column.ColumnEdit = CreateRepositoryItem(propertyType);
            ColumnFilterFix(propertyType, column);
        }

        public void PrepareFilterColumnEditor(GridFilterColumn filterColumn)
        {
            Type propertyType = GetColumnType(filterColumn);
            if (!extractor.IsEditorRequiredForType(propertyType))
            {
                return;
            }

            // Filter columns get their own new editor instance rather than sharing one with the
            // grid column.
            RepositoryItem itemTextEdit = CreateRepositoryItem(propertyType);
            filterColumn.SetColumnEditor(itemTextEdit);
        }

        private RepositoryItem CreateRepositoryItem(Type columnType)
        {
            RepositoryItemTextEdit itemTextEdit = new RepositoryItemTextEdit();
            DevExpressControlHelper.SetTextEditMask(itemTextEdit, extractor.GetValidityData(columnType), false);

            // The handler captures columnType, so each editor converts to the type it was created
            // for.
            itemTextEdit.ParseEditValue += (sender, e) =>
            {
                // Null values and values already of the column type keep the default parsing.
                // Anything else, such as typed text, is converted by the adapter. Handled = true
                // makes the editor keep that converted value instead of running its own parse.
                if (e.Value == null || e.Value.GetType() == columnType)
                {
                    return;
                }
                e.Value = extractor.ParseValue(e.Value, columnType);
                e.Handled = true;
            };
            return itemTextEdit;
        }

        private void ColumnFilterFix(Type columnType, GridColumn column)
        {
        }

        private void FixBinaryOperator(BinaryOperator bo, Type columnType)
        {
            var rightOperand = bo.RightOperand as OperandValue;
            if(rightOperand == null)
            {
                return;
            }
            if(!(rightOperand.Value is string))
            {
                return;
            }
            rightOperand.Value = extractor.ParseValue(rightOperand.Value, columnType);


        }

    }
}
