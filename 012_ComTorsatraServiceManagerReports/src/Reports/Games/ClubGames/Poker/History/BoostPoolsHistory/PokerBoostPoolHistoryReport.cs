/*
 * Boost pool row in the poker table group history, built from a TPokerTable. It relabels the table
 * id and table setting id as boost ids, sets the caption and orders the columns.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.TablesHistory;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.BoostPoolsHistory
{
    [ClassVersion("1.3")]
    internal class PokerBoostPoolHistoryReport : PokerTableGroupHistoryReport
    {
        protected PokerBoostPoolHistoryReport()
        {
        }

        protected PokerBoostPoolHistoryReport(TPokerTable info, IServer server) : base(info, server)
        {
        }

        /// <summary>
        /// Returns TableId unchanged under a boost label. It is hidden by default.
        /// </summary>
        [CommonCategory]
        [DisplayText("Boost ID")]
        [DefaultHidden]
        public BLBaseGUID BoostId => this.TableId;

        /// <summary>
        /// Returns TableSettingId unchanged under a boost label, also hidden by default.
        /// </summary>
        [CommonCategory]
        [DisplayText("Boost setting ID")]
        [DefaultHidden]
        public BLBaseGUID BoostSettingId => this.TableSettingId;

        public override string GetCaption() => "Poker boost pools history";

        public override string[] GetOrderProperties()
        {
            // The two boost ids come first. The inherited table id properties are not listed, so
            // they appear only under the boost names.
            return new []
            {
                nameof(this.BoostId), nameof(this.BoostSettingId), nameof(MoneyType), nameof(this.GameType), nameof(this.Name), nameof(this.Seats),
                nameof(this.StakeAnte), nameof(IsOpened), nameof(this.Attributes), nameof(this.Tags), nameof(this.Hands), nameof(this.JackpotName),
                nameof(StartDate), nameof(FinishDate)
            };
        }
    }
}
