// Stand-in for the DevExpress type DevExpress.Data.Filtering.OperandValue (not served here), written from the callers in this tree: called members only.

namespace DevExpress.Data.Filtering
{
    /// <summary>A constant in a filter.</summary>
    public class OperandValue : CriteriaOperator
    {
        public OperandValue()
        {
        }

        public OperandValue(object value)
        {
            Value = value;
        }

        public object Value { get; set; }

        public override string ToString()
        {
            if (Value == null) return "?";
            if (Value is string text) return "'" + text.Replace("'", "''") + "'";
            if (Value is System.DateTime date) return "#" + date.ToString("yyyy-MM-dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture) + "#";
            if (Value is bool flag) return flag ? "True" : "False";
            return System.Convert.ToString(Value, System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
