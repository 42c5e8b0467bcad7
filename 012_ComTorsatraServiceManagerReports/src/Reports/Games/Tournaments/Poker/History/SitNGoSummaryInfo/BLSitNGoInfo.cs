/*
 * Summary view of a single poker sit'n'go, built from either Chinese poker or regular poker
 * tournament info. Each transport constructor first builds a BLSitNGoHistory from the same
 * transport and server, which also copies the transport's object state, and passes it to the base
 * together with the raw transport. GetOrderProperties fixes the order in which the summary lists
 * its properties.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.History.Report.SitNGo;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Sit_n_GoHistory;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.SitNGoSummaryInfo
{
    /// <summary>
    /// <para>BLSitNGoInfo business logic</para>
    /// </summary>
    [ClassVersion("1.25")]
    internal class BLSitNGoInfo : BLBaseSitNGoInfo
    {
        #region Construct/Destruct

        /// <summary>
        /// Both constructors wrap the transport's history and object state in a sit'n'go history
        /// object before handing it to the base, so the summary and its history share one source.
        /// </summary>
        protected BLSitNGoInfo(TChinesePokerTournamentInfo transport, IServer server) : base(new BLSitNGoHistory(transport, server), transport, server)
        {
        }

        /// <summary>
        /// Regular poker overload of the constructor above; the compiler picks the overload from
        /// the transport's static type.
        /// </summary>
        protected BLSitNGoInfo(TPokerTournamentInfo transport, IServer server) : base(new BLSitNGoHistory(transport, server), transport, server)
        {
        }
        #endregion

        /// <summary>
        /// Summary display order; unlike the history list it uses SitNGoName and
        /// TournamentStartDate instead of NameLink and StartDate, and adds live fields such as
        /// RemainingPlayers, CurrentLevelString, Visibility and Password.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new string[] {
                "RegistrationStart",
                "TournamentStartDate",
                "TournamentStartTime",
                "TournamentEnd",
                "SitNGoName",
                "SeriesName",
                "CurrencyCode",
                "Game",
                "BuyInCostDetails",
                "RebuyCostDetails",
                "AddonCostDetails",
                "TotalBuyIn",
                "TotalRebuy",
                "TotalAddon",
                "PrizePoolDetails",
                "TotalBuyInsDetails",
                "OverlayDetails",
                "GuaranteedPrize",
                "KnockoutPoolDetails",
                "BountyJackpotWin",
                "BountyJpFees",
                "TotalFeesDetails",
                "Comppoints",
                "LevelLength",
                "Seats",
                "TotalPlayers",
                "TotalEntries",
                "Visibility",
                "DetailedStatus",
                "RemainingPlayers",
                "CurrentLevelString",
                "RuleName",
                "Password",
                "TotalEntriesForPaytable"
            };
        }
        /// <summary>
        /// Parameterless constructor with no body, leaving every field at its default.
        /// </summary>
        protected BLSitNGoInfo()
        {
        }
    }
}
