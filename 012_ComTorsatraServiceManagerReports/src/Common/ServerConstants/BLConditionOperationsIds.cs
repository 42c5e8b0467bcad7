/*
 * Holds the identifiers of the comparison and calendar-period operations a condition can use,
 * copied from the transport-layer TConditionOperationsIds into get-only string properties at
 * construction. Unlike the object-type and game-type constants, these ids are strings, so code
 * matching an operation compares text. The C# == operator on strings compares contents ordinally.
 */
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants {
  public class BLConditionOperationsIds {
    /// <summary>
    /// Copies all 25 ids in one pass, with no check for null or duplicates. Two operations given
    /// the same id by the transport could not be told apart here.
    /// </summary>
    public BLConditionOperationsIds( TConditionOperationsIds conditionOperationsIds ) {
      IsNotEqual = conditionOperationsIds.IS_NOT_EQUAL;
      // IsEqual reads IS_EQUALS. It is the only property whose name differs from its transport
      // field by more than casing and underscores.
      IsEqual = conditionOperationsIds.IS_EQUALS;
      IsAnyOf = conditionOperationsIds.IS_ANY_OF;
      IsBetween = conditionOperationsIds.IS_BETWEEN;
      IsLike = conditionOperationsIds.IS_LIKE;
      IsNoneOf = conditionOperationsIds.IS_NONE_OF;
      IsNotBetween = conditionOperationsIds.IS_NOT_BETWEEN;
      IsNotLike = conditionOperationsIds.IS_NOT_LIKE;
      IsGreaterEqual = conditionOperationsIds.IS_GREATER_EQUAL;
      IsGreaterThan = conditionOperationsIds.IS_GREATER_THAN;
      IsLessEqual = conditionOperationsIds.IS_LESS_EQUAL;
      IsLessThan = conditionOperationsIds.IS_LESS_THAN;
      IsNullOrEmpty = conditionOperationsIds.IS_NULL_OR_EMPTY;
      IsNotNullOrEmpty = conditionOperationsIds.IS_NOT_NULL_OR_EMPTY;
      // The eleven ids from IsLastWeek to IsLastYear are named after calendar periods. Like the
      // comparison ids above, they are plain strings; this class contains no date logic.
      IsLastWeek = conditionOperationsIds.IS_LAST_WEEK;
      IsNextWeek = conditionOperationsIds.IS_NEXT_WEEK;
      IsToday = conditionOperationsIds.IS_TODAY;
      IsTomorrow = conditionOperationsIds.IS_TOMORROW;
      IsYesterday = conditionOperationsIds.IS_YESTERDAY;
      IsLastMonth = conditionOperationsIds.IS_LAST_MONTH;
      IsNextMonth = conditionOperationsIds.IS_NEXT_MONTH;
      IsThisMonth = conditionOperationsIds.IS_THIS_MONTH;
      IsThisWeek = conditionOperationsIds.IS_THIS_WEEK;
      IsThisYear = conditionOperationsIds.IS_THIS_YEAR;
      IsLastYear = conditionOperationsIds.IS_LAST_YEAR;
    }

    /// <summary>
    /// If the transport field is null, this property is null too; nothing substitutes a default.
    /// </summary>
    public string IsNotEqual { get; }

    public string IsEqual { get; }

    public string IsAnyOf { get; }

    public string IsBetween { get; }

    public string IsLike { get; }

    public string IsNoneOf { get; }

    public string IsNotBetween { get; }

    public string IsNotLike { get; }

    public string IsGreaterEqual { get; }

    public string IsGreaterThan { get; }

    public string IsLessEqual { get; }

    public string IsLessThan { get; }

    public string IsNullOrEmpty { get; }

    public string IsNotNullOrEmpty { get; }

    public string IsLastWeek { get; }

    public string IsNextWeek { get; }

    public string IsToday { get; }

    public string IsTomorrow { get; }

    public string IsYesterday { get; }

    public string IsLastMonth { get; }

    public string IsNextMonth { get; }

    public string IsThisMonth { get; }

    public string IsThisWeek { get; }

    public string IsThisYear { get; }

    public string IsLastYear { get; }
  }
}
