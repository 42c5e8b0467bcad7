// Stand-in for the DevExpress type DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule (not served here), written from the callers in this tree: called members only.
using System;
using System.Collections;
using System.Globalization;
using System.Windows.Forms;

namespace DevExpress.XtraEditors.DXErrorProvider
{
    /// <summary>Compares the value with <see cref="Value1"/> (and <see cref="Value2"/>) by <see cref="ConditionOperator"/>.</summary>
    public class ConditionValidationRule : ValidationRule
    {
        public ConditionValidationRule()
        {
        }

        public ConditionValidationRule(string name, ConditionOperator conditionOperator, object value1 = null, object value2 = null)
        {
            ConditionOperator = conditionOperator;
            Value1 = value1;
            Value2 = value2;
        }

        public ConditionOperator ConditionOperator { get; set; }

        public object Value1 { get; set; }

        public object Value2 { get; set; }

        public bool CaseSensitive { get; set; }

        public override bool Validate(Control control, object value)
        {
            var text = value == null || value is DBNull ? string.Empty : Convert.ToString(value, CultureInfo.CurrentCulture);
            var comparison = CaseSensitive ? StringComparison.CurrentCulture : StringComparison.CurrentCultureIgnoreCase;
            switch (ConditionOperator)
            {
                case ConditionOperator.None: return true;
                case ConditionOperator.IsBlank: return text.Trim().Length == 0;
                case ConditionOperator.IsNotBlank: return text.Trim().Length > 0;
                case ConditionOperator.Equals: return Compare(value, Value1) == 0;
                case ConditionOperator.NotEquals: return Compare(value, Value1) != 0;
                case ConditionOperator.Less: return Compare(value, Value1) < 0;
                case ConditionOperator.Greater: return Compare(value, Value1) > 0;
                case ConditionOperator.LessOrEqual: return Compare(value, Value1) <= 0;
                case ConditionOperator.GreaterOrEqual: return Compare(value, Value1) >= 0;
                case ConditionOperator.Between: return Compare(value, Value1) >= 0 && Compare(value, Value2) <= 0;
                case ConditionOperator.NotBetween: return Compare(value, Value1) < 0 || Compare(value, Value2) > 0;
                case ConditionOperator.BeginsWith: return text.StartsWith(Convert.ToString(Value1), comparison);
                case ConditionOperator.EndsWith: return text.EndsWith(Convert.ToString(Value1), comparison);
                case ConditionOperator.Contains: return text.IndexOf(Convert.ToString(Value1), comparison) >= 0;
                case ConditionOperator.NotContains: return text.IndexOf(Convert.ToString(Value1), comparison) < 0;
                // In this stub Like, NotLike, AnyOf and NotAnyOf reach this default and always
                // pass, unlike DevExpress, which checks the value against them.
                default: return true;
            }
        }

        /// <summary>Compares as numbers when both are numbers, else as comparable values, else as texts; null counts as the smallest.</summary>
        private int Compare(object value, object bound)
        {
            if (value is DBNull) value = null;
            if (value == null || bound == null) return value == null ? (bound == null ? 0 : -1) : 1;
            if (IsNumber(value) && IsNumber(bound))
                return Convert.ToDecimal(value, CultureInfo.InvariantCulture).CompareTo(Convert.ToDecimal(bound, CultureInfo.InvariantCulture));
            if (value.GetType() == bound.GetType() && value is IComparable comparable) return comparable.CompareTo(bound);
            if (value is string s && IsNumber(bound) && decimal.TryParse(s, NumberStyles.Number, CultureInfo.CurrentCulture, out var number))
                return number.CompareTo(Convert.ToDecimal(bound, CultureInfo.InvariantCulture));
            return string.Compare(Convert.ToString(value), Convert.ToString(bound), CaseSensitive ? StringComparison.CurrentCulture : StringComparison.CurrentCultureIgnoreCase);
        }

        private static bool IsNumber(object value)
        {
            switch (Type.GetTypeCode(value.GetType()))
            {
                case TypeCode.Byte: case TypeCode.SByte: case TypeCode.Int16: case TypeCode.UInt16: case TypeCode.Int32:
                case TypeCode.UInt32: case TypeCode.Int64: case TypeCode.UInt64: case TypeCode.Single: case TypeCode.Double: case TypeCode.Decimal:
                    return true;
                default:
                    return false;
            }
        }
    }
}
