/*
 * Declares the report property for ContestTotalPaid, with ContestTotalPaidFormatter as its value
 * formatter, shown as a memo holding HTML.
 */
using Com.Torsatra.ServiceManager.Reports.Base.Property;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Common.Leaderboards {
    internal class ContestTotalPaidPropertyDescriptor : ReportPropertyDescriptor<ContestTotalPaid> {
        public ContestTotalPaidPropertyDescriptor() {
            this.HasValueFormatter<ContestTotalPaidFormatter>();
            AsMemo();
            AsHtml();
        }
    }
}
