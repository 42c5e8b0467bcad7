/*
 * A warning-level rule that passes when the edited value is less than or equal to the value in the
 * current jackpot amount control.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors.DXErrorProvider;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.JackpotInfo
{
	public class MinJackpotAmountValidationRule : CompareAgainstControlValidationRule
	{
		public MinJackpotAmountValidationRule(Control currentJackpotAmountTextEdit) : base(
			"MinJackpotAmountValidationRule", currentJackpotAmountTextEdit,
			CompareControlOperator.LessOrEqual)
		{
			ErrorType = ErrorType.Warning;
			ErrorText = "The min amount is higher than the current amount" +
			            "\nWhen the jackpot is drawn, the current amount will be increased to the minimum";
		}

		public override bool Validate(Control control, object value)
		{
			// While the compared control is hidden, the rule passes without comparing.
			return !Control.Visible || base.Validate(control, value);
		}
	}
}
