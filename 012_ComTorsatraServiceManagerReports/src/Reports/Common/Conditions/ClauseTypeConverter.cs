/*
 * Maps in both directions between server condition operation ids, held in a
 * BLConditionOperationsIds, and DevExpress filter clauses. GetClauseType turns an id into a
 * ClauseType, or into a FunctionOperatorType for the month, this-week and year checks, which is
 * why both methods work with object. GetOperationId reverses the mapping for either enum.
 * ConditionFilterColumn uses the pair to list a condition's allowed clauses and to validate the
 * chosen ones. The two directions are not exact inverses: IsNull and IsNotNull map to the
 * null-or-empty ids, which map back only to IsNullOrEmpty and IsNotNullOrEmpty.
 */
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using DevExpress.Data.Filtering;
using DevExpress.Data.Filtering.Helpers;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Conditions;

internal static class ClauseTypeConverter
{
    #region Methods

    /// <summary>
    /// Compares the id with each property in turn and returns the first match. If two properties
    /// hold the same string, the earlier check wins. A null operationId matches any property that
    /// is also null.
    /// </summary>
    public static object GetClauseType(string operationId, BLConditionOperationsIds conditionOperationsIds)
    {
        if (operationId == conditionOperationsIds.IsEqual) return ClauseType.Equals;
        if (operationId == conditionOperationsIds.IsNotEqual) return ClauseType.DoesNotEqual;
        if (operationId == conditionOperationsIds.IsAnyOf) return ClauseType.AnyOf;
        if (operationId == conditionOperationsIds.IsNoneOf) return ClauseType.NoneOf;
        if (operationId == conditionOperationsIds.IsLike) return ClauseType.Like;
        if (operationId == conditionOperationsIds.IsNotLike) return ClauseType.NotLike;
        if (operationId == conditionOperationsIds.IsBetween) return ClauseType.Between;
        if (operationId == conditionOperationsIds.IsNotBetween) return ClauseType.NotBetween;
        if (operationId == conditionOperationsIds.IsGreaterThan) return ClauseType.Greater;
        if (operationId == conditionOperationsIds.IsGreaterEqual) return ClauseType.GreaterOrEqual;
        if (operationId == conditionOperationsIds.IsLessThan) return ClauseType.Less;
        if (operationId == conditionOperationsIds.IsLessEqual) return ClauseType.LessOrEqual;
        if (operationId == conditionOperationsIds.IsNullOrEmpty) return ClauseType.IsNullOrEmpty;
        if (operationId == conditionOperationsIds.IsNotNullOrEmpty) return ClauseType.IsNotNullOrEmpty;
        if (operationId == conditionOperationsIds.IsNextWeek) return ClauseType.IsNextWeek;
        if (operationId == conditionOperationsIds.IsTomorrow) return ClauseType.IsTomorrow;
        if (operationId == conditionOperationsIds.IsToday) return ClauseType.IsToday;
        if (operationId == conditionOperationsIds.IsYesterday) return ClauseType.IsYesterday;
        if (operationId == conditionOperationsIds.IsLastWeek) return ClauseType.IsLastWeek;
        // From here on, the period checks come back as FunctionOperatorType rather than
        // ClauseType, so a result must be type-tested before it is used as a ClauseType.
        if (operationId == conditionOperationsIds.IsLastMonth) return FunctionOperatorType.IsLastMonth;
        if (operationId == conditionOperationsIds.IsNextMonth) return FunctionOperatorType.IsNextMonth;
        if (operationId == conditionOperationsIds.IsThisMonth) return FunctionOperatorType.IsThisMonth;
        if (operationId == conditionOperationsIds.IsThisWeek) return FunctionOperatorType.IsThisWeek;
        if (operationId == conditionOperationsIds.IsThisYear) return FunctionOperatorType.IsThisYear;
        if (operationId == conditionOperationsIds.IsLastYear) return FunctionOperatorType.IsLastYear;

        // An id that matches none of the properties throws instead of getting a default clause.
        // GetClauseTypes is lazy, so for a condition carrying such an id, the throw happens when
        // its sequence is enumerated.
        throw new General.TorsatraException($"Unsupported operationId: {operationId}");
    }

    /// <summary>
    /// Returns null for any clause outside the listed cases: other ClauseType or
    /// FunctionOperatorType members, any other object, or null. ConditionFilterColumn.IsValidClause
    /// treats that null as not allowed.
    /// </summary>
    public static string GetOperationId(object clause, BLConditionOperationsIds conditionOperationsIds)
    {
        // The boxed clause is tested against each enum type. A switch case without a match falls
        // through to the final return null.
        if (clause is ClauseType clauseType)
            switch (clauseType)
            {
                case ClauseType.Equals: { return conditionOperationsIds.IsEqual; }
                case ClauseType.DoesNotEqual: { return conditionOperationsIds.IsNotEqual; }
                case ClauseType.AnyOf: { return conditionOperationsIds.IsAnyOf; }
                case ClauseType.NoneOf: { return conditionOperationsIds.IsNoneOf; }
                case ClauseType.Like: { return conditionOperationsIds.IsLike; }
                case ClauseType.NotLike: { return conditionOperationsIds.IsNotLike; }
                case ClauseType.Between: { return conditionOperationsIds.IsBetween; }
                case ClauseType.NotBetween: { return conditionOperationsIds.IsNotBetween; }
                case ClauseType.Greater: { return conditionOperationsIds.IsGreaterThan; }
                case ClauseType.GreaterOrEqual: { return conditionOperationsIds.IsGreaterEqual; }
                case ClauseType.Less: { return conditionOperationsIds.IsLessThan; }
                case ClauseType.LessOrEqual: { return conditionOperationsIds.IsLessEqual; }
                // IsNull and IsNotNull have no ids of their own; for example, IsNull yields the
                // same string as IsNullOrEmpty.
                case ClauseType.IsNull: { return conditionOperationsIds.IsNullOrEmpty; }
                case ClauseType.IsNotNull: { return conditionOperationsIds.IsNotNullOrEmpty; }
                case ClauseType.IsNullOrEmpty: { return conditionOperationsIds.IsNullOrEmpty; }
                case ClauseType.IsNotNullOrEmpty: { return conditionOperationsIds.IsNotNullOrEmpty; }
                case ClauseType.IsNextWeek: { return conditionOperationsIds.IsNextWeek; }
                case ClauseType.IsTomorrow: { return conditionOperationsIds.IsTomorrow; }
                case ClauseType.IsToday: { return conditionOperationsIds.IsToday; }
                case ClauseType.IsYesterday: { return conditionOperationsIds.IsYesterday; }
                case ClauseType.IsLastWeek: { return conditionOperationsIds.IsLastWeek; }
            }
        else if (clause is FunctionOperatorType functionOperatorType)
            switch (functionOperatorType)
            {
                // Only these six function operators are recognised; any other function operator
                // ends at return null.
                case FunctionOperatorType.IsLastMonth: { return conditionOperationsIds.IsLastMonth; }
                case FunctionOperatorType.IsNextMonth: { return conditionOperationsIds.IsNextMonth; }
                case FunctionOperatorType.IsThisMonth: { return conditionOperationsIds.IsThisMonth; }
                case FunctionOperatorType.IsThisWeek: { return conditionOperationsIds.IsThisWeek; }
                case FunctionOperatorType.IsThisYear: { return conditionOperationsIds.IsThisYear; }
                case FunctionOperatorType.IsLastYear: { return conditionOperationsIds.IsLastYear; }
            }

        return null;
    }
    #endregion
}
