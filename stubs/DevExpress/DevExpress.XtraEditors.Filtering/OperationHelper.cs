// Stand-in for the DevExpress type DevExpress.XtraEditors.Filtering.OperationHelper (not served here), written from the callers in this tree: called members only.
using System.Text;
using DevExpress.Data.Filtering;
using DevExpress.Data.Filtering.Helpers;

namespace DevExpress.XtraEditors.Filtering
{
    /// <summary>The menu texts of the filter control's operations, for example "Is greater than".</summary>
    public static class OperationHelper
    {
        public static string GetMenuStringByType(ClauseType type)
        {
            switch (type)
            {
                case ClauseType.Greater: return "Is greater than";
                case ClauseType.GreaterOrEqual: return "Is greater than or equal to";
                case ClauseType.Less: return "Is less than";
                case ClauseType.LessOrEqual: return "Is less than or equal to";
                case ClauseType.Between: return "Is between";
                case ClauseType.NotBetween: return "Is not between";
                case ClauseType.Like: return "Is like";
                case ClauseType.NotLike: return "Is not like";
                case ClauseType.AnyOf: return "Is any of";
                case ClauseType.NoneOf: return "Is none of";
                default: return Words(type.ToString());
            }
        }

        public static string GetMenuStringByType(GroupType type)
        {
            return Words(type.ToString());
        }

        public static string GetMenuStringByFunctionType(FunctionOperatorType type)
        {
            return Words(type.ToString().Replace("OutlookInterval", string.Empty));
        }

        /// <summary>"DoesNotEqual" gives "Does not equal".</summary>
        private static string Words(string name)
        {
            var text = new StringBuilder();
            foreach (var c in name)
            {
                if (char.IsUpper(c) && text.Length > 0)
                {
                    text.Append(' ').Append(char.ToLowerInvariant(c));
                }
                else
                {
                    text.Append(c);
                }
            }
            return text.ToString();
        }
    }
}
