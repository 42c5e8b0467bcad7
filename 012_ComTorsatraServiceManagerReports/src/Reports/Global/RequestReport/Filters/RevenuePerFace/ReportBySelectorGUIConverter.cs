/*
 * Binds a ReportBySelector to a composite ReportByControl that hosts a month-range editor and a
 * date-time period editor. The constructor builds both inner converters and passes their controls
 * into the composite one. Reading Value fills exactly one of the selector's two ranges, depending
 * on which mode the control has checked, and clears the other. Value must be set before it is
 * read, because the getter writes into the stored selector.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.LayoutEditorsControl.GUIConverters;
using static Com.Torsatra.ServiceManager.UIComponents.BaseUIC.LayoutEditorsControl.GUIConverters.DateRangeGUIConverter;
using static Com.Torsatra.ServiceManager.UIComponents.BaseUIC.LayoutEditorsControl.GUIConverters.DateTimeRangeGUIConverter;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.RevenuePerFace
{
    internal class ReportBySelectorGUIConverter : BaseGUIConverter<ReportBySelector, ReportByControl>
    {
        /// <summary>
        /// The getter changes this stored instance and returns it, so callers get back the object
        /// they set.
        /// </summary>
        private ReportBySelector reportBySelector;
        private readonly DateRangeGUIConverter monthsConverter;
        private readonly DateTimeRangeGUIConverter periodConverter;

        public ReportBySelectorGUIConverter()
        {
            monthsConverter = DateRangeGuiConverterFactory.Create("MMMM yyyy", options: 0);
            periodConverter = DateTimeRangeGuiConverterFactory.Create(null, options: 0);
            control = new ReportByControl(monthsConverter.Control, periodConverter.Control);
        }

        public override ReportBySelector Value
        {
            get
            {
                // Only the checked mode's range survives; for example, in months mode ReportPeriod
                // is always returned as null.
                if (control.MonthsChecked)
                {
                    reportBySelector.MonthsRange = (BLDateRange)monthsConverter.Value;
                    reportBySelector.ReportPeriod = null;
                }
                else
                {
                    reportBySelector.MonthsRange = null;
                    reportBySelector.ReportPeriod = periodConverter.Value;
                }

                return reportBySelector;
            }
            set
            {
                reportBySelector = value;
                monthsConverter.Value = reportBySelector.MonthsRange;
                periodConverter.Value = reportBySelector.ReportPeriod;
                // Raised after both inner editors hold the new ranges.
                OnEditValueChanged();
            }
        }

        /// <summary>
        /// Both editors get the same tooltip text.
        /// </summary>
        public override void SetTooltip(string tooltip)
        {
            monthsConverter.SetTooltip(tooltip);
            periodConverter.SetTooltip(tooltip);
        }
    }
}
