/*
 * Edits a labelled money amount by nesting a nullable, editable decimal NumericGUIConverter inside
 * a LabelledEditorsControl that shows the label. Tooltips go to the inner editor, and the outer
 * control's change event is forwarded to EditValueChanged.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using System;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.LayoutEditorsControl.GUIConverters
{
	internal class LabelledMoneyGUIConverter : BaseGUIConverter<LabelledMoney, LabelledEditorsControl>
	{
		private readonly NumericGUIConverter converter;

		public LabelledMoneyGUIConverter(ValidityData validityData)
		{
			converter = new NumericGUIConverter(validityData, typeof(decimal), true, false);
			control = new LabelledEditorsControl(converter.Control);
			control.EditValueChanged += control_EditValueChanged;
		}

		public override LabelledMoney Value
		{
			// Reading the value keeps only the amount and drops the label. A null amount stays null.
			get => new LabelledMoney(converter.Value == null ? (decimal?)null : Convert.ToDecimal(converter.Value));
			// value must be non-null; the amount goes to the inner editor and the label to the
			// outer control.
			set
			{
				converter.Value = value.Money;
				control.SetLabel(value.Label);
			}
		}

		public override void SetTooltip(string tooltip)
		{
			converter.SetTooltip(tooltip);
		}

		private void control_EditValueChanged(object sender, EventArgs args)
		{
			OnEditValueChanged();
		}
	}
}
