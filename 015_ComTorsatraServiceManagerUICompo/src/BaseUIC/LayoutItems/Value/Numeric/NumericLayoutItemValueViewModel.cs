/*
 * Value view model for numeric properties that stores values as decimal and converts them to the
 * property's underlying type on read. Formatting comes from validity data when present (mask and
 * regex flag), and otherwise from whether the type is an integer. Validation of Value adds range
 * checks from the property's min/max, minimum and record-count settings to the base errors.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.Config.Settings;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.UIComponents.Properties;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Validation;
using Com.Torsatra.ServiceManager.Utils;
namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.LayoutItems.Value.Numeric
{

	public class NumericLayoutItemValueViewModel : ValidateSimpleValueLayoutItemValueViewModel<object>
	{

		private readonly Type propertyType;


		public NumericLayoutItemValueViewModel(ValidityData validityData, DescWrapper propDesc, Type propertyType)
				: base(validityData, propDesc)
		{
			IsNullable = TypeHelper.IsNullableProperty(propertyType);
			this.propertyType = TypeHelper.GetUnderlyingType(propertyType);
			if (validityData != null)
			{
				Mask = validityData.RegExpMask;
				IsRegExp = validityData.RegEx;
			}
			else
			{
				// IsInteger is set only when there is no validity data, so with a mask it stays
				// false.
				IsInteger = TypeHelper.IsInteger(propertyType);
			}
		}


		public bool IsNullable { get; }

		public string Mask { get; }

		public bool IsRegExp { get; }

		public bool IsInteger { get; }


		public override object GetValue()
		{
			return TypeHelper.ChangeType(base.GetValue(), propertyType);
		}

		public override void SetValue(object value)
		{
			base.SetValue(NumericUtils.ConvertToDecimal(value));
		}

		protected override IEnumerable<ValidationError> ValidateProperty(string propertyName)
		{
			if (propertyName != nameof(Value)) yield break;
			var baseErrors = base.ValidateProperty(propertyName);
			foreach(var se in baseErrors)
			{
				yield return se;
			}
			// A null value skips every range check below.
			if (Value == null) yield break;

			if(PropDesc.IsMinMax)
			{
				var minMax = PropDesc.MinMax;
				var res=ValidateMinMax(minMax.Min, minMax.Max);
				if (res != null)
				{
					yield return res;
				}
			}

			if (PropDesc.IsMin)
			{
				if (!(Value is IComparable comparableValue))
				{
					throw new TorsatraException(string.Format("Invalid type {0} for {1}",
							Value.GetType(), nameof(MinMaxAttribute)));
				}
				var min = PropDesc.Min;
				// Only a lower bound is checked here: with Min 5, a value of 4 yields the
				// greater-or-equal error and 5 passes.
				if (Convert.ToDecimal(comparableValue).CompareTo(min.Min) < 0)
				{
					yield return new ValidationError(string.Format(Resources.VALUE_MUST_BE_GREATER_OR_EQUAL,
							min.Min));
				}
			}
			if (PropDesc.IsRecordCount)
			{
				var maxCount = ClientSettingsConfig.Instance.MaxRecordCount;
				// A record count must lie between 1 and the configured MaxRecordCount inclusive:
				// with a maximum of 1000, both 0 and 1001 fail.
				var res = ValidateMinMax(1, maxCount);
				if (res != null)
				{
					yield return res;
				}
			}
		}

		/// <summary>
		/// Returns null when Value is null or within range, and throws when Value is not
		/// IComparable.
		/// </summary>
		private ValidationError ValidateMinMax(decimal min, decimal max)
		{
			if (Value == null) return null;
			var comparableValue = Value as IComparable; 
			if (comparableValue == null)
			{
				throw new TorsatraException(string.Format("Invalid type {0} for {1}",
						Value.GetType(), nameof(MinMaxAttribute)));
			}
			var value = Convert.ToDecimal(comparableValue);
			if (value.CompareTo(min) < 0 || value.CompareTo(max) > 0)
			{
				return new ValidationError(string.Format(Resources.VALUE_MUST_BE_BETWEEN, min, max));
			}

			return null;
		}

	}

}
