/*
 * Grid data bar rule that draws progress on a 0 to 100 scale with a per-value color. Each cell
 * value is unwrapped, passed through the progress formatter, and the result's Progress becomes the
 * bar length while its Color becomes the back color.
 */
using System;
using System.Drawing;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BaseUI.Formatters;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.GridNavigators.Base;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC
{
	public class CustomFormatConditionRule : FormatConditionRuleDataBar
	{
		private readonly IValuePropertyFormatter<ProgressValue> progressValueFormatter;

		public CustomFormatConditionRule(IValuePropertyFormatter<ProgressValue> progressValueFormatter)
		{
			this.progressValueFormatter = progressValueFormatter ?? throw new ArgumentNullException(nameof(progressValueFormatter));
			AllowNegativeAxis = false;
			// Values are read as percentages against a fixed number range, e.g. a Progress of 40
			// fills 40 percent of the bar.
			Maximum = (decimal)100;
			MinimumType = FormatConditionValueType.Number;
			MaximumType = FormatConditionValueType.Number;
			Appearance.BorderColor = Color.Transparent;
		}

		protected override decimal? ConvertToNumeric(object value)
		{
			var progressValue = DescWrapperExtensions.Format(progressValueFormatter, FormattedObjectUtils.GetValue(value), null);
			// A null result, for example from a null formatter output, draws no bar for that cell.
			if (progressValue == null)
				return null;
			// The color is written to the rule's shared Appearance just before the number is
			// returned, so it follows the most recently converted value.
			Appearance.BackColor = progressValue.Color;
			return progressValue.Progress;
		}
	}
}
