/*
 * Binds a ReportByDaysOrPeriodSelector to a ReportByControl that wraps a month editor and a period
 * editor. The setter fills both editors from the selector, and the getter writes back only the
 * editor chosen in the control, clearing the other, into that same selector object.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.RevenuePerFace;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.LayoutEditorsControl.GUIConverters;
using static Com.Torsatra.ServiceManager.UIComponents.BaseUIC.LayoutEditorsControl.GUIConverters.DateTimeRangeGUIConverter;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.FaceBalanceTurnoverPerMoneyType
{
    /// <summary>
    /// Edits a ReportByDaysOrPeriodSelector through a month editor and a date-time period editor.
    /// Only the one picked in the control reaches the returned value.
    /// </summary>
    internal class ReportByDaysOrPeriodSelectorGUIConverter : BaseGUIConverter<ReportByDaysOrPeriodSelector, ReportByControl>
    {
        /// <summary>
        /// Held from the setter and changed in place by the getter, so reading Value before it is
        /// set fails on a null selector.
        /// </summary>
        private ReportByDaysOrPeriodSelector selector;
        private readonly DateTimeGUIConverter monthConverter;
        private readonly DateTimeRangeGUIConverter periodConverter;

        public ReportByDaysOrPeriodSelectorGUIConverter()
        {
            // Shows the month by full name and four-digit year.
            monthConverter = new DateTimeGUIConverter("MMMM yyyy", 0);
            periodConverter = DateTimeRangeGuiConverterFactory.Create(null, 0);
            control = new ReportByControl(monthConverter.Control, periodConverter.Control);
        }

        public override ReportByDaysOrPeriodSelector Value
        {
            get
            {
                // With months checked, Month takes the month editor's value and ReportPeriod
                // becomes null; otherwise Month is null and ReportPeriod comes from the period
                // editor, so a caller can tell the choice by which one is non-null.
                if (control.MonthsChecked)
                {
                    selector.Month = monthConverter.Value;
                    selector.ReportPeriod = null;
                }
                else
                {
                    selector.Month = null;
                    selector.ReportPeriod = periodConverter.Value;
                }

                return selector;
            }
            set
            {
                selector = value;
                // Both editors are filled, so switching the choice later still shows what the
                // selector held for the other one.
                monthConverter.Value = selector.Month;
                periodConverter.Value = selector.ReportPeriod;
                OnEditValueChanged();
            }
        }

        public override void SetTooltip(string tooltip)
        {
            // Both inner editors show the same tooltip.
            monthConverter.SetTooltip(tooltip);
            periodConverter.SetTooltip(tooltip);
        }
    }
}
