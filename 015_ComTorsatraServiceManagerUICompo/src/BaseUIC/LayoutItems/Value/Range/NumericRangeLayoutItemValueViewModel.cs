/*
 * Edits a pair of numbers through two child numeric editors, From and To, built with the same
 * validity data, property description and inner type. SetValue works on a clone of the incoming
 * pair and fills both children. GetValue writes the children's current values back into that clone
 * and returns it. A change in either child raises this editor's change event and, for ranges,
 * revalidates From.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.UIComponents.Properties;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.LayoutItems.Value.Numeric;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Validation;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.LayoutItems.Value.Range
{
	public class NumericRangeLayoutItemValueViewModel : LayoutItemValueViewModel<IPair>
	{
		private class RangeValidationRule : IValidationRule
		{
			private readonly NumericRangeLayoutItemValueViewModel numericRangeLayoutItemValueViewModel;
			public RangeValidationRule(NumericRangeLayoutItemValueViewModel numericRangeLayoutItemValueViewModel)
			{
				this.numericRangeLayoutItemValueViewModel = numericRangeLayoutItemValueViewModel;

			}

			private object From => numericRangeLayoutItemValueViewModel.FromViewModel.GetValue();
			private object To => numericRangeLayoutItemValueViewModel.ToViewModel.GetValue();
			
			public IEnumerable<ValidationError> Validate(object value)
			{
				// An empty end leaves nothing to compare. Otherwise To must compare at or above
				// From: From 5 and To 3 give the error, From 5 and To 5 pass.
				if (From == null || To == null) yield break;


				var innerTypeComparable = (IComparable)From;
				if (((IComparable)To).CompareTo(innerTypeComparable) >= 0) yield break;
				yield return new ValidationError(Resources.TO_VALUE_MUST_BE_GREATER_THAN_FROM_VALUE, false);
				
			}
		}

		private IPair value;

		public NumericRangeLayoutItemValueViewModel(ValidityData validityData, DescWrapper propDesc, Type innerType, bool isRange=true)
		{
			FromViewModel = new NumericLayoutItemValueViewModel(validityData, propDesc, innerType);
			FromViewModel.ValueChanged += OnValueChanged;
						
			ToViewModel = new NumericLayoutItemValueViewModel(validityData, propDesc, innerType);
			ToViewModel.ValueChanged += OnValueChanged;

			IsRange = isRange;
			if (IsRange)
			{
				var rule = new RangeValidationRule(this);
			
				// nameof(ToViewModel.Value) is just "Value", so the rule is attached to the From
				// editor's Value and its error shows on the From field.
				FromViewModel.AddValidationRules(nameof(ToViewModel.Value), rule);
			}
		}

		public NumericLayoutItemValueViewModel FromViewModel { get; }

		public NumericLayoutItemValueViewModel ToViewModel { get; }

		public bool IsRange { get; }

		/// <summary>
		/// Requires an earlier SetValue, because value holds the clone made there.
		/// </summary>
		public override IPair GetValue()
		{
			value.From = FromViewModel.GetValue();
			value.To = ToViewModel.GetValue();
			return value;
		}

		public override void SetValue(IPair value)
		{
			// The incoming pair must implement ICloneable; edits go to the clone, not the caller's
			// pair.
			this.value = (IPair)((ICloneable)value).Clone();
			FromViewModel.SetValue(this.value.From);
			ToViewModel.SetValue(this.value.To);
		}

		private void OnValueChanged(ILayoutItemValueViewModel layoutItemValueViewModel, bool changed)
		{
			
			// Passes true only when both children report their initial values.
			RaiseValueChangedEvent(FromViewModel.IsValueInitial && ToViewModel.IsValueInitial);

			if (IsRange)
			{
				// From is revalidated after a change on either side, so editing To alone still
				// updates the order error.
				FromViewModel.Validate(nameof(FromViewModel.Value));

			}
		}
	}
}
