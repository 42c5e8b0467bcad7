/*
 * Replaces the grid's default summary format strings with SUM, MIN, MAX and AVG labels and an
 * unlabeled count, using the same text for the default and in-same-column variant of each summary.
 */
using DevExpress.Xpf.Grid;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.GridNavigators.Grid.Wpf
{
	public class CustomGridControlLocalizer : GridControlLocalizer
	{
		protected override void PopulateStringTable()
		{
			// The base table is filled first, so only these ten entries are overridden and all
			// other strings keep their defaults.
			base.PopulateStringTable();
			// #,0.## groups thousands and shows at most two decimals: 1234.5 becomes SUM=1,234.5
			// and 3 becomes SUM=3, with separators taken from the current culture.
			var statReport_SumTextTemplate = "SUM={0:#,0.##}";
			var statReport_MinTextTemplate = "MIN={0:#,0.##}";
			var statReport_MaxTextTemplate = "MAX={0:#,0.##}";
			var statReport_AvgTextTemplate = "AVG={0:#,0.##}";
			// N0 prints the count with group separators and no decimals, so 1234 shows as 1,234.
			var statReport_CountTextTemplate = "{0:N0}";
			AddString(GridControlStringId.DefaultSummaryFormatString_Sum, statReport_SumTextTemplate);
			AddString(GridControlStringId.DefaultSummaryFormatString_Min, statReport_MinTextTemplate);
			AddString(GridControlStringId.DefaultSummaryFormatString_Max, statReport_MaxTextTemplate);
			AddString(GridControlStringId.DefaultSummaryFormatString_Avg, statReport_AvgTextTemplate);
			AddString(GridControlStringId.DefaultSummaryFormatString_Count, statReport_CountTextTemplate);
			AddString(GridControlStringId.DefaultSummaryFormatStringInSameColumn_Sum, statReport_SumTextTemplate);
			AddString(GridControlStringId.DefaultSummaryFormatStringInSameColumn_Min, statReport_MinTextTemplate);
			AddString(GridControlStringId.DefaultSummaryFormatStringInSameColumn_Max, statReport_MaxTextTemplate);
			AddString(GridControlStringId.DefaultSummaryFormatStringInSameColumn_Avg, statReport_AvgTextTemplate);
			AddString(GridControlStringId.DefaultSummaryFormatStringInSameColumn_Count, statReport_CountTextTemplate);
		}
	}
}
