/*
 * Adapts a date-range editor to the layout-item value contract. The constructor builds a
 * DateTimeRangeViewModel from a mask and a required flag. GetValue reads that model's range.
 * SetValue keeps a clone as the baseline and pushes the value in, and each later change is raised
 * together with that baseline.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.DateRange;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.LayoutEditorsControl.GUIConverters;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.LayoutItems.Value;
using DevExpress.Mvvm;


namespace Com.Torsatra.ServiceManager.UIComponents.UserGUI.Date.Range
{
	public class DateRangeLayoutItemValueViewModel : LayoutItemValueViewModel<BLDateTimeRange>
	{
		private BLDateTimeRange initialDateRange;

		/// <summary>
		/// A null or empty mask falls back to "d", the short date pattern.
		/// </summary>
		public static class DateRangeItemValueViewModelFactory
		{
			public static DateRangeLayoutItemValueViewModel Create(string mask, DateTimeGuiConverterOptions options, IReadOnlyList<RollingPeriodType> rollingPeriodTypes = null)
			{
				return new DateRangeLayoutItemValueViewModel(GetDefaultMask(mask), options, rollingPeriodTypes);
			}

			private static string GetDefaultMask(string mask)
			{
				return string.IsNullOrEmpty(mask) ? "d" : mask;
			}
		}

		/// <summary>
		/// Protected so a derived class can pass its own default mask; required comes only from the
		/// FromValueRequired flag.
		/// </summary>
		protected DateRangeLayoutItemValueViewModel(string mask, DateTimeGuiConverterOptions options, IReadOnlyList<RollingPeriodType> rollingPeriodTypes = null)
		{
			var required = (options & DateTimeGuiConverterOptions.FromValueRequired) != 0;

			DateTimeRangeViewModel = new DateTimeRangeViewModel(TimeZoneManager.Instance, new Messenger());
			DateTimeRangeViewModel.RollingPeriodTypes = rollingPeriodTypes;
			DateTimeRangeViewModel.ValueChanged += OnValueChanged;

			DateTimeRangeViewModel.SetMask(mask);
			DateTimeRangeViewModel.SetRequired(required);
		}

		public DateTimeRangeViewModel DateTimeRangeViewModel { get; }

		public override BLDateTimeRange GetValue()
		{
			return DateTimeRangeViewModel.DateTimeRange;
		}

		public override void SetValue(BLDateTimeRange value)
		{
			// The clone keeps the baseline fixed even if the caller later mutates the range it
			// passed.
			initialDateRange = (BLDateTimeRange)value.Clone();
			DateTimeRangeViewModel.SetDateTimeRange(value);
		}

		private void OnValueChanged(BLDateTimeRange value)
		{
			// Until SetValue runs, the baseline passed here is null.
			RaiseValueChangedEvent(value, initialDateRange);
		}
	}
}
