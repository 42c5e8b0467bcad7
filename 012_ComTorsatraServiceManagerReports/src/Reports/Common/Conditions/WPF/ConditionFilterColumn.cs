/*
 * Presents one condition object as a column of the DevExpress filter editor, with the object's
 * title as caption and its id as field name. ClauseTypeConverter translates clause types to
 * operation ids in both directions. As a result, the editor offers only clauses the object allows
 * and starts from the object's first operation.
 */
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;

using DevExpress.Data.Filtering.Helpers;
using DevExpress.Xpf.Editors.Filtering;
using DevExpress.Xpf.Editors.Settings;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Conditions.WPF
{
    class ConditionFilterColumn : FilterColumn
    {
        private readonly BLConditionObject conditionObject;
        private readonly BLConditionOperationsIds conditionOperationsIds;

        public ConditionFilterColumn(BLConditionObject conditionObject, BaseEditSettings editSettings, BLConditionOperationsIds conditionOperationsIds)
        {
            this.conditionObject = conditionObject;
            this.conditionOperationsIds = conditionOperationsIds;
            Init(editSettings);
        }

        private void Init(BaseEditSettings editSettings)
        {
            ColumnCaption = conditionObject.Title;
            FieldName = conditionObject.Id;
            EditSettings = editSettings;
        }

        public override bool IsValidClause(ClauseType clause)
        {
            // A clause with no matching operation id is rejected before the object is asked.
            var id = ClauseTypeConverter.GetOperationId(clause, conditionOperationsIds);
            return id != null && conditionObject.CheckOperationAllow(id);
        }

        public override ClauseType GetDefaultOperation()
        {
            return (ClauseType)ClauseTypeConverter.GetClauseType(conditionObject.FirstOperation.Id, conditionOperationsIds);
        }
    }
}
