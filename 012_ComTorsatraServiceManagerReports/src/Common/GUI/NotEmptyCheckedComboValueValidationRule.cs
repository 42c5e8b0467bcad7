/*
 * Fails with a critical error unless the value is a CheckedComboValue whose SelectedItems is
 * non-null and has at least one element. A null value, or a value of another type, fails.
 */
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.DXErrorProvider;

namespace Com.Torsatra.ServiceManager.Reports.Common.GUI
{
	public class NotEmptyCheckedComboValueValidationRule : ConditionValidationRule
	{
		public NotEmptyCheckedComboValueValidationRule(string errorText)
		{
			ErrorText = errorText;
			ErrorType = ErrorType.Critical;
		}

		public override bool Validate(Control control, object value)
		{
			var checkedComboValue = value as CheckedComboValue;
			return checkedComboValue != null && checkedComboValue.SelectedItems != null &&
			       checkedComboValue.SelectedItems.Any();
		}
	}
}
