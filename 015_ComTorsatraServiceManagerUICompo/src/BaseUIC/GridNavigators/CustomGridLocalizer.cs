/*
 * Overrides the grid's footer summary format strings. Sum, average, min and max get a label, group
 * separators and up to two decimals, count shows a grouped integer, and every other string id
 * falls back to the base localizer.
 */
using DevExpress.XtraGrid.Localization;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.GridNavigators
{
    #region CustomGridLocalizer

    public class CustomGridLocalizer : GridLocalizer
    {
        public override string GetLocalizedString(GridStringId id)
        {
            switch (id)
            {
                case GridStringId.MenuFooterSumFormat:
                    // The format uses the current culture's separators. For example, 1234.567
                    // renders as SUM=1,234.57 under en-US, and 5 renders as SUM=5 because the
                    // optional decimals are dropped.
                    return "SUM={0:#,0.##}";
                case GridStringId.MenuFooterAverageFormat:
                    return "AVG={0:#,0.##}";
                case GridStringId.MenuFooterMinFormat:
                    return "MIN={0:#,0.##}";
                case GridStringId.MenuFooterMaxFormat:
                    return "MAX={0:#,0.##}";
                case GridStringId.MenuFooterCountFormat:
                    return "{0:N0}";
                default:
                    return base.GetLocalizedString(id);
            }
        }
    }

    #endregion
}
