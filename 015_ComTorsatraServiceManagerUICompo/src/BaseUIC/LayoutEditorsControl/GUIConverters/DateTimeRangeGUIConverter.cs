/*
 * Date-range converter that can only be built through the nested factory, because its constructor
 * is private. The factory fills in a default mask and passes the options and optional rolling
 * period types unchanged to DateRangeGUIConverter.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic.DateRange;
using RollingPeriodType = Com.Torsatra.ServiceManager.BizLogic.DateRange.RollingPeriodType;
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.LayoutEditorsControl.GUIConverters
{
    #region DateTimeRangeGUIConverter

    public sealed class DateTimeRangeGUIConverter : DateRangeGUIConverter
    {
        private DateTimeRangeGUIConverter(string mask, DateTimeGuiConverterOptions options, IReadOnlyList<RollingPeriodType> rollingPeriodTypes = null)
            : base(mask, options, rollingPeriodTypes)
        {
        }

        public static class DateTimeRangeGuiConverterFactory
        {
            public static DateTimeRangeGUIConverter Create(string mask, DateTimeGuiConverterOptions options, IReadOnlyList<RollingPeriodType> rollingPeriodTypes = null)
            {
                return new DateTimeRangeGUIConverter(GetDefaultMask(mask), options, rollingPeriodTypes);
            }

            private static string GetDefaultMask(string mask)
            {
                // A null or empty mask becomes the standard "g" format, general date with short
                // time. Any non-empty mask, even whitespace, is kept as given.
                return !string.IsNullOrEmpty(mask) ? mask : "g";
            }

        }
    }

    #endregion
}
