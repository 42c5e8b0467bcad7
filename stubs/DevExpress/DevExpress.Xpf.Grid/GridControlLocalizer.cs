// Stand-in for the DevExpress type DevExpress.Xpf.Grid.GridControlLocalizer (not served here), written from the callers in this tree: called members only.
using DevExpress.Utils.Localization;

namespace DevExpress.Xpf.Grid
{
    /// <summary>The grid's texts; <see cref="XtraLocalizer{T}.Active"/> may be replaced by a derived localizer.</summary>
    public class GridControlLocalizer : XtraLocalizer<GridControlStringId>
    {
        static GridControlLocalizer()
        {
            Active = new GridControlLocalizer();
        }

        protected override void PopulateStringTable()
        {
            // This stub's table has only these twenty ids; the DevExpress localizer fills a string
            // for each of its many more ids.
            AddString(GridControlStringId.MenuFooterSum, "Sum");
            AddString(GridControlStringId.MenuFooterMin, "Min");
            AddString(GridControlStringId.MenuFooterMax, "Max");
            AddString(GridControlStringId.MenuFooterCount, "Count");
            AddString(GridControlStringId.MenuFooterAverage, "Average");
            AddString(GridControlStringId.DefaultSummaryFormatString_Sum, "SUM={0}");
            AddString(GridControlStringId.DefaultSummaryFormatString_Min, "MIN={0}");
            AddString(GridControlStringId.DefaultSummaryFormatString_Max, "MAX={0}");
            AddString(GridControlStringId.DefaultSummaryFormatString_Avg, "AVG={0}");
            AddString(GridControlStringId.DefaultSummaryFormatString_Count, "Count={0}");
            AddString(GridControlStringId.DefaultSummaryFormatStringInSameColumn_Sum, "SUM={0}");
            AddString(GridControlStringId.DefaultSummaryFormatStringInSameColumn_Min, "MIN={0}");
            AddString(GridControlStringId.DefaultSummaryFormatStringInSameColumn_Max, "MAX={0}");
            AddString(GridControlStringId.DefaultSummaryFormatStringInSameColumn_Avg, "AVG={0}");
            AddString(GridControlStringId.DefaultSummaryFormatStringInSameColumn_Count, "{0}");
            AddString(GridControlStringId.DefaultGroupSummaryFormatStringInSameColumn_Sum, "SUM={0}");
            AddString(GridControlStringId.DefaultGroupSummaryFormatStringInSameColumn_Min, "MIN={0}");
            AddString(GridControlStringId.DefaultGroupSummaryFormatStringInSameColumn_Max, "MAX={0}");
            AddString(GridControlStringId.DefaultGroupSummaryFormatStringInSameColumn_Avg, "AVG={0}");
            AddString(GridControlStringId.DefaultGroupSummaryFormatStringInSameColumn_Count, "{0}");
        }

        public static string GetString(GridControlStringId id)
        {
            return Active.GetLocalizedString(id);
        }
    }
}
