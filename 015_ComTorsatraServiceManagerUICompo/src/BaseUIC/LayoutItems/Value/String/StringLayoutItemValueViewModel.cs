/*
 * Text editor that turns empty or whitespace text into null both when loading and when reading, so
 * the required check treats blank input as missing.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Validation;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.LayoutItems.Value.String
{
	public class StringLayoutItemValueViewModel : ValidateSimpleValueLayoutItemValueViewModel<object>
	{
		public StringLayoutItemValueViewModel(ValidityData validityData, DescWrapper propDesc)
			: base(validityData, propDesc)
		{
			// In-place validation gets the regex mask and leaves MaxLength at 0; otherwise
			// MaxLength comes from the validity data. Without validity data both keep their
			// defaults.
			if (validityData != null)
			{
				if (propDesc.IsInPlaceValidation)
				{
					Mask = validityData.RegExpMask;
				}
				else
				{
					MaxLength = validityData.Length;
				}
			}
		}

		public string Mask { get; }
		public int MaxLength { get; }

		public override object GetValue()
		{
			var value = base.GetValue();
			if (string.IsNullOrWhiteSpace(value?.ToString()))
			{
				return null;
			}

			return value;
		}

		public override void SetValue(object value)
		{
			base.SetValue(string.IsNullOrWhiteSpace(value?.ToString()) ? null : value);
		}
	}
}
