/*
 * A date-range layout value whose default mask includes the time. Everything else is inherited
 * from the date-only base.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic.DateRange;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.LayoutEditorsControl.GUIConverters;

namespace Com.Torsatra.ServiceManager.UIComponents.UserGUI.Date.Range
{
	public class DateTimeRangeLayoutItemValueViewModel : DateRangeLayoutItemValueViewModel
    {
        /// <summary>
        /// Private, so instances come only from the nested factory.
        /// </summary>
        private DateTimeRangeLayoutItemValueViewModel(string mask, DateTimeGuiConverterOptions options, IReadOnlyList<RollingPeriodType> rollingPeriodTypes = null) : base(mask, options, rollingPeriodTypes)
        {
        }

        public static class DateTimeRangeItemValueViewModelFactory
        {
	        public static DateTimeRangeLayoutItemValueViewModel Create(string mask, DateTimeGuiConverterOptions options, IReadOnlyList<RollingPeriodType> rollingPeriodTypes = null)
	        {
		        return new DateTimeRangeLayoutItemValueViewModel(GetDefaultMask(mask), options, rollingPeriodTypes);
	        }

	        private static string GetDefaultMask(string mask)
	        {
		        // A null or empty mask falls back to "g", the general short date and short time
		        // pattern.
		        return string.IsNullOrEmpty(mask) ? "g" : mask;
	        }
        }

    }
}
