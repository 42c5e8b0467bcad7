/*
 * One player's record in a poker sit'n'go history, created from a poker tournament player history
 * transport and a server. Apart from its constructors it only sets the caption and the order of
 * its many columns. Those columns mix the sit'n'go's own details with the player's entry, money
 * flows, result and login data.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.History.Report.SitNGo;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Sit_n_GoHistory
{
    /// <summary>
    /// <para>BLSitNGoPlayerHistory business logic</para>
    /// </summary>
    [ClassVersion("1.38")]
    internal class BLSitNGoPlayerHistory : BLBasePlayerSitNGoHistory
    {
        /// <summary>
        /// Parameterless constructor with no body, leaving every field at its default.
        /// </summary>
        protected BLSitNGoPlayerHistory()
        {
        }
        /// <summary>
        /// The transport and server go to the base unchanged; no extra state is set here.
        /// </summary>
        protected BLSitNGoPlayerHistory(TPokerTournamentPlayerHistory obj, IServer server) : base(obj, server)
        {
        }

        /// <summary>
        /// Same caption as the sit'n'go history list, so both views show one title.
        /// </summary>
        public override string GetCaption()
        {
            return "Poker Sit'n'Go History";
        }
        /// <summary>
        /// Column order: player identity first, then the sit'n'go's dates, names and costs, then
        /// the player's buy-ins, fees, place, prize and bounties, then totals and statuses, and
        /// finally login, device and client data ending with Statistics.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new[] {
                "ShortId",
                "PlayerLogin",
                "NicknameValue",
                "RegistrationDate",
                "StartDate",
                "StartTime",
                "FinishDate",
                "SinNGoId",
                "SitNGoSettingId",
                "NameLink",
                "SeriesId",
                "SeriesName",
                "BountyJpName",
                "Game",
                "Attributes",
                "Tags",
                "InitialBalance",
                "CurrencyCode",
                "BuyInCostDetails",
                "RebuyCostDetails",
                "AddonCostDetails",
                "TotalBuyIn",
                "TotalRebuy",
                "TotalAddon",
                "TotalAdditionalBuyIn",
                "ContributionDetails",
                "PlayerTotalBuyInPrizeFee",
                "BuyIn",
                "RebuyDetails",
                "Addon",
                "AdditionalBuyIn",
                "PlayerTotalFeesDetails",
                "KnockoutFeeDetails",
                "BountyJpFee",
                "PlayerPlace",
                "PlayerPrize",
                "KnockoutBounty",
                "BountyJackpotWin",
                "BountyJackpot",
                "PlayerComppoints",
                "OverlayDetails",
                "GuaranteedPrize",
                "Seats",
                "TotalPlayers",
                "TotalEntries",
                "SitNGoStatus",
                "ClosingBalance",
                "TournamentPlayerStatus",
                "IpAddresses",
                "LoginDeviceId",
                "Clients",
                "OperatingSystems",
                "UserAgents",
                "TotalEntriesForPaytable",
                "Statistics"
            };
        }
    }
}
