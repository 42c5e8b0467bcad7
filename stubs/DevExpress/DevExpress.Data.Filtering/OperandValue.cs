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
    }
}
