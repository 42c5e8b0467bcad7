// Stand-in for the DevExpress type DevExpress.XtraEditors.DXErrorProvider.CompareAgainstControlValidationRule (not served here), written from the callers in this tree: called members only.
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace DevExpress.XtraEditors.DXErrorProvider
{
    /// <summary>Compares the value with the value of <see cref="Control"/> by <see cref="CompareControlOperator"/>.</summary>
    public class CompareAgainstControlValidationRule : ValidationRule
    {
        public Control Control { get; set; }

        public CompareControlOperator CompareControlOperator { get; set; }

        public override bool Validate(Control control, object value)
        {
            var other = Control is BaseEdit edit ? edit.EditValue : Control?.Text;
            if (value == null || other == null || value is DBNull || other is DBNull) return true;
            var result = value is IComparable comparable && value.GetType() == other.GetType()
                ? comparable.CompareTo(other)
                : Convert.ToDecimal(value).CompareTo(Convert.ToDecimal(other));
            switch (CompareControlOperator)
            {
                case CompareControlOperator.Equals: return result == 0;
                case CompareControlOperator.NotEquals: return result != 0;
                case CompareControlOperator.Less: return result < 0;
                case CompareControlOperator.Greater: return result > 0;
                case CompareControlOperator.LessOrEqual: return result <= 0;
                case CompareControlOperator.GreaterOrEqual: return result >= 0;
                default: return true;
            }
        }

        public CompareAgainstControlValidationRule()
        {
        }

        public CompareAgainstControlValidationRule(string errorText, Control control, CompareControlOperator compareControlOperator)
        {
            ErrorText = errorText;
            Control = control;
            CompareControlOperator = compareControlOperator;
        }
    }
}
