/*
 * Maps DevExpress date-interval function operators to the server's condition operation ids in both
 * directions. Both directions use one dictionary built from the ids passed to the constructor.
 */
using System.Collections.Generic;
using System.Linq;
using DevExpress.Data.Filtering;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;


namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Conditions.Parser
{
	internal class DateTimeOperators
	{
		private readonly IDictionary<FunctionOperatorType, string> operatorIds;

		public DateTimeOperators(BLConditionOperationsIds ids)
		{
			operatorIds = new Dictionary<FunctionOperatorType, string>
				{
					{ FunctionOperatorType.IsOutlookIntervalNextWeek, ids.IsNextWeek },
					{ FunctionOperatorType.IsOutlookIntervalTomorrow, ids.IsTomorrow },
					{ FunctionOperatorType.IsOutlookIntervalToday, ids.IsToday },
					{ FunctionOperatorType.IsOutlookIntervalYesterday, ids.IsYesterday },
					{ FunctionOperatorType.IsOutlookIntervalLastWeek, ids.IsLastWeek },
					{ FunctionOperatorType.IsLastMonth, ids.IsLastMonth },
					{ FunctionOperatorType.IsNextMonth, ids.IsNextMonth },
					{ FunctionOperatorType.IsThisMonth, ids.IsThisMonth },
					{ FunctionOperatorType.IsThisWeek, ids.IsThisWeek },
					{ FunctionOperatorType.IsThisYear, ids.IsThisYear },
					{ FunctionOperatorType.IsLastYear, ids.IsLastYear },
				};
		}

		public FunctionOperatorType GetFunctionOperatorType(string conditionOperationId)
		{
			// Reverse lookup by value. With no match, FirstOrDefault yields a default pair, so the
			// result is default(FunctionOperatorType), which FilterCriteriaCompiller compares with
			// None. A null id throws.
			return operatorIds.FirstOrDefault(pair => conditionOperationId.Equals(pair.Value)).Key;
		}

		public string GetCondirionOperationId(FunctionOperatorType functionOperatorType)
		{
			// Any operator not in the map gives null instead of throwing.
			if (!operatorIds.ContainsKey(functionOperatorType))
			{
				return null;
			}
			return operatorIds[functionOperatorType];
		}
	}
}
