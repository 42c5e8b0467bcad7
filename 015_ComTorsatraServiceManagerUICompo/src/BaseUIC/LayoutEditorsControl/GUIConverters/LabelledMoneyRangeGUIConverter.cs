/*
 * Edits a decimal range under a label fixed at construction; get and set convert between
 * LabelledMoneyRange and the base decimal range, and setting never changes the label.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.LayoutEditorsControl.GUIConverters
{
	internal class LabelledMoneyRangeGUIConverter : NumericRangeGUIConverter
	{
		public LabelledMoneyRangeGUIConverter(ValidityData validityData, string label)
			: base(validityData, typeof(decimal))
		{
			control.SetLabel(label);
		}

		public override IPair Value
		{
			get => new LabelledMoneyRange((BLDecimalRange)base.Value);
			set
			{
				var range = (LabelledMoneyRange)value;
				base.Value = range.ToDecimalRange();
			}
		}
	}
}
