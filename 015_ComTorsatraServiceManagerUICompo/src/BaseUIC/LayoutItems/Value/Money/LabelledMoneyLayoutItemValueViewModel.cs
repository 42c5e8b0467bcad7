/*
 * Value view model for a labelled money amount. The amount is edited through an inner numeric view
 * model typed as nullable decimal, while the label is read-only and taken from the incoming value.
 */
using System;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.LayoutItems.Value.Numeric;
namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.LayoutItems.Value.Money
{

	public class LabelledMoneyLayoutItemValueViewModel : LayoutItemValueViewModel<LabelledMoney>
	{

		private string label;


		public LabelledMoneyLayoutItemValueViewModel(ValidityData validityData, DescWrapper propDesc)
		{
			NumericLayoutItemValueViewModel = new NumericLayoutItemValueViewModel(validityData,
					propDesc, typeof(decimal?));
			NumericLayoutItemValueViewModel.ValueChanged += OnValueChanged;
		}


		public NumericLayoutItemValueViewModel NumericLayoutItemValueViewModel { get; }

		public string Label
		{
			get { return label; }
			private set { SetPropertyValue(ref label, value); }
		}


		public override LabelledMoney GetValue()
		{
			var amount = NumericLayoutItemValueViewModel.Value;
			// A null amount stays null, and any other value is converted to decimal; the result is
			// built from the amount alone.
			return new LabelledMoney(amount == null ? (decimal?)null : Convert.ToDecimal(amount));
		}

		public override void SetValue(LabelledMoney value)
		{
			NumericLayoutItemValueViewModel.Value = value.Money;
			Label = value.Label;
		}

		/// <summary>
		/// Forwards inner changes, passing the inner view model's IsValueInitial flag rather than
		/// the handler's changed argument.
		/// </summary>
		private void OnValueChanged(ILayoutItemValueViewModel item, bool changed)
		{
			RaiseValueChangedEvent(NumericLayoutItemValueViewModel.IsValueInitial);
		}

	}

}
