/*
 * History row for a poker sit'n'go, built either from a full tournament info transport or from a
 * bare history transport, for Chinese poker and regular poker alike. The info-based constructors
 * pass only the embedded history to the base and then copy the transport's object state onto
 * StatusState. The history-based constructors pass the transport straight through and leave
 * StatusState as the base sets it. GetCaption and GetOrderProperties supply the title and the
 * column order.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.History.Report.SitNGo;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Sit_n_GoHistory
{
    /// <summary>
    /// <para>BLSitNGoHistory business logic</para>
    /// </summary>
    [ClassVersion("1.39")]
    internal class BLSitNGoHistory : BLBaseSitNGoHistory
    {
        #region Construct/Destruct

        public BLSitNGoHistory(TChinesePokerTournamentInfo transport, IServer server) : base(transport.history, server)
        {
            // The raw objState is cast to ObjectStatus without a range check, so a value with no
            // matching member is kept as an unnamed enum value.
            base.StatusState = (ObjectStatus)transport.objState;
        }
        public BLSitNGoHistory(TPokerTournamentInfo transport, IServer server) : base(transport.history, server)
        {
            base.StatusState = (ObjectStatus)transport.objState;
        }

        public BLSitNGoHistory(TChinesePokerTournamentHistory transport, IServer server) : base(transport, server)
        {
        }

        public BLSitNGoHistory(TPokerTournamentHistory transport, IServer server) : base(transport, server)
        {
        }
        #endregion

        public override string GetCaption()
        {
            return "Poker Sit'n'Go History";
        }

        /// <summary>
        /// Column order for the history list; unlike the summary it starts with SitNGoSettingId and
        /// adds identifiers and labels such as SeriesId, BountyJpName, Attributes and Tags.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new string[] {
                "SitNGoSettingId",
                "RegistrationStart",
                "StartDate",
                "StartTime",
                "FinishDate",
                "NameLink",
                "SeriesId",
                "SeriesName",
                "BountyJpName",
                "CurrencyCode",
                "Game",
                "Attributes",
                "Tags",
                "BuyInCostDetails",
                "RebuyCostDetails",
                "AddonCostDetails",
                "TotalBuyIn",
                "TotalRebuy",
                "TotalAddon",
                "TotalAdditionalBuyIn",
                "TotalPlayers",
                "TotalEntries",
                "PrizePoolDetails",
                "TotalBuyInsDetails",
                "OverlayDetails",
                "GuaranteedPrize",
                "TotalFeesDetails",
                "KnockoutPoolDetails",
                "BountyJackpotWin",
                "BountyJpFees",
                "Comppoints",
                "Seats",
                "StatusName",
                "RuleName",
                "TotalEntriesForPaytable"
            };
        }
        protected BLSitNGoHistory()
        {
        }
    }
}
