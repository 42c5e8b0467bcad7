/*
 * Defines the decimal range used for comp-point earn brackets: copies are created as the same
 * type, stored values are truncated to four decimal places, and display text uses four significant
 * digits.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CompPoints.EditPointStructure.Beans
{
	internal class BLCompPointsEarnStructureRakeRange : BLDecimalRange
	{
		protected override BasePair<decimal> CreateRange()
		{
			return new BLCompPointsEarnStructureRakeRange();
		}

		protected override decimal RoundValue(decimal value)
		{
			return NumericUtils.TruncateDecimalPlaces(value, 4);
		}

		protected override string FormatValue(decimal value)
		{
			return NumericUtils.FormatToSignificantDigits(value, 4);
		}
	}
}
