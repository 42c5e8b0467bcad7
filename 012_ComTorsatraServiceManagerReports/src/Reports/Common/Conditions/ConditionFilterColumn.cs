/*
 * DevExpress unbound filter column for one server condition object. It takes its caption and field
 * name from the condition's Title and Id, declares bool as its value type, and uses the DateTime
 * clause class for date editors. Its methods go through ClauseTypeConverter, so they offer only
 * the condition's own operations and accept only clauses that map to one of them.
 */
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using DevExpress.Data.Filtering.Helpers;
using DevExpress.XtraEditors.Filtering;
using DevExpress.XtraEditors.Repository;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Conditions;

internal class ConditionFilterColumn : UnboundFilterColumn
{
    #region Fields

    private readonly BLConditionObject conditionObject;
    private readonly BLConditionOperationsIds conditionOperationsIds;
    #endregion

    #region Constructors

    public ConditionFilterColumn(BLConditionObject conditionObject, RepositoryItem editor, BLConditionOperationsIds conditionOperationsIds) : base(conditionObject.Title, conditionObject.Id, typeof(bool), editor, GetClauseClass(editor))
    {
        this.conditionObject = conditionObject;
        this.conditionOperationsIds = conditionOperationsIds;
    }
    #endregion

    #region Methods

    public bool IsValidClause(object clause)
    {
        string operationId = ClauseTypeConverter.GetOperationId(clause, conditionOperationsIds);

        // A clause with no mapped id is rejected before the operation list is searched.
        return operationId != null && conditionObject.CheckOperationAllow(operationId);
    }

    public IEnumerable<object> GetClauseTypes()
    {
        // The ids are converted only when the sequence is enumerated, so an unsupported id throws
        // at that point, not here.
        return conditionObject.Operations.Select(operation => ClauseTypeConverter.GetClauseType(operation.Id, conditionOperationsIds));
    }

    public ClauseType GetDefaultOperation()
    {
        // Uses the condition's first operation. The cast holds only when that operation maps to a
        // ClauseType.
        return (ClauseType)ClauseTypeConverter.GetClauseType(conditionObject.FirstOperation.Id, conditionOperationsIds);
    }
    #endregion

    #region Class methods

    private static FilterColumnClauseClass GetClauseClass(RepositoryItem editor)
    {
        // Any other editor, including null, gets the generic clause class.
        return editor is RepositoryItemDateEdit ? FilterColumnClauseClass.DateTime : FilterColumnClauseClass.Generic;
    }
    #endregion
}
