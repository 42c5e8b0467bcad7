/*
 * Holds the string identifiers of the operations a condition can apply. These cover equality,
 * ordering, ranges, like-matching, any-of and none-of membership, null-or-empty checks, and
 * relative date windows such as today, this week or last year.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TConditionOperationsIds: TBaseTransportObject
    {
        /// <summary>
        /// Unlike the codes in TConditionObjectTypes, these ids are strings, so they are compared
        /// as text.
        /// </summary>
        public string IS_ANY_OF;
        public string IS_BETWEEN;
        public string IS_EQUALS;
        public string IS_GREATER_EQUAL;
        public string IS_GREATER_THAN;
        public string IS_LAST_MONTH;
        public string IS_LAST_WEEK;
        public string IS_LAST_YEAR;
        public string IS_LESS_EQUAL;
        public string IS_LESS_THAN;
        public string IS_LIKE;
        public string IS_NEXT_MONTH;
        public string IS_NEXT_WEEK;
        public string IS_NONE_OF;
        public string IS_NOT_BETWEEN;
        public string IS_NOT_EQUAL;
        public string IS_NOT_LIKE;
        public string IS_NOT_NULL_OR_EMPTY;
        public string IS_NULL_OR_EMPTY;
        public string IS_THIS_MONTH;
        public string IS_THIS_WEEK;
        public string IS_THIS_YEAR;
        public string IS_TODAY;
        public string IS_TOMORROW;
        public string IS_YESTERDAY;
    }
}
