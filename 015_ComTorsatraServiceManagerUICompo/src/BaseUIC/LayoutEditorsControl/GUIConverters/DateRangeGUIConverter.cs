/*
 * Edits a date-time range through a popup control bound to its own view model, which holds the
 * value. The nested factory fills in a default mask before calling the protected constructor, and
 * the converter forwards the popup's change notification to its own event.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.DateRange;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.UIComponents.UserGUI.Date.Range;
using DevExpress.Mvvm;
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.LayoutEditorsControl.GUIConverters
{
    public class DateRangeGUIConverter : BaseGUIConverter<BLDateTimeRange, DateTimeRangePopupControl>
    {
        readonly DateTimeRangeViewModel dateTimeRangeViewModel;
		
        protected DateRangeGUIConverter(string mask, DateTimeGuiConverterOptions options, IReadOnlyList<RollingPeriodType> rollingPeriodTypes = null)
        {
            // Only FromValueRequired matters here; IsReadOnly and IsCardView are not read by this
            // converter.
            var required = (options & DateTimeGuiConverterOptions.FromValueRequired) != 0;

			dateTimeRangeViewModel = new DateTimeRangeViewModel(TimeZoneManager.Instance, new Messenger());
            control = new DateTimeRangePopupControl();
			control.SetDataContext(dateTimeRangeViewModel);

            control.EditValueChanged += OnEditValueChanged;

            dateTimeRangeViewModel.RollingPeriodTypes = rollingPeriodTypes;
            dateTimeRangeViewModel.SetMask(mask);
            dateTimeRangeViewModel.SetRequired(required);
        }

		public override BLDateTimeRange Value
		{
			// Reads and writes go to the view model rather than to the control.
			get => dateTimeRangeViewModel.DateTimeRange;
			set => dateTimeRangeViewModel.SetDateTimeRange(value);
		}

		public override void SetTooltip(string tooltip) { }

        public static class DateRangeGuiConverterFactory
        {
            public static DateRangeGUIConverter Create(string mask, DateTimeGuiConverterOptions options, IReadOnlyList<RollingPeriodType> rollingPeriodTypes = null)
            {
                return new DateRangeGUIConverter(GetDefaultMask(mask), options, rollingPeriodTypes);
            }

            /// <summary>
            /// A null or empty mask becomes "d"; any other mask passes through unchanged.
            /// </summary>
            static string GetDefaultMask(string mask)
            {
                if (!string.IsNullOrEmpty(mask))
                {
                    return mask;
                }

                return "d";
            }
        }
    }
}
