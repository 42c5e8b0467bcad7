/*
 * Poker Sit'n'Go settings report item built from a tournament settings transport object. It sets
 * the caption and the order of the report's properties. The public constructor takes Chinese poker
 * settings, while derived types can pass general poker settings or use the parameterless
 * constructor.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Currencies;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.Report.SitNGo;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Sit_N_Go
{
    [ClassVersion("1.39")]
    internal class BLSitNGo : BLBaseSitNGoSettingReport
    {
        public BLSitNGo(TChinesePokerTournamentSettings transport, IServer server) : base(transport, server)
        {
        }
        protected BLSitNGo(TPokerTournamentSettings transport, IServer server) : base(transport, server)
        {
        }

        public override string GetCaption()
        {
            return "Poker Sit'n'Go";
        }

        public override string[] GetOrderProperties()
        {
            // The names are plain strings, so a renamed property is not caught at compile time.
            return new[] { "SiNGoSettingId", "Name", "SeriesId", "SeriesName", "BountyJpName", "Status", "Attributes", "Tags", "CurrencyCode", "Game", "Seats", "BuyInCostDetails", "RebuyCostDetails", "AddonCostDetails", "GuaranteedPrize", "PayoutTableName", "LevelLength", "MinPlayers", "ChipsPerPlayer", "AccessRuleName", "Played" };
        }
        
        protected BLSitNGo() { }
    }
}
