/*
 * Provides the regular tournament player row. It reuses all of the sit'n'go player conversion and
 * only swaps the leading name column.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Reports.Registrators;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Players
{
    /// <summary>
    /// Базовый класс игроков турнира
    /// </summary>
    [ClassVersion("1.39")]
    class BLTournamentPlayers : BLSitNGoPlayers
    {
        protected BLTournamentPlayers() { }

        /// <summary>
        /// All transport conversion happens in the BLSitNGoPlayers constructor.
        /// </summary>
        protected BLTournamentPlayers(TTournamentPlayer obj, IServer server) : base(obj, server) { }
        /// <summary>
        /// Returns the same Name value as SitNGoName, under a tournament caption.
        /// </summary>
        [CommonCategory]
        [DisplayText(@"Tournament name")]
        public string TournamentName { get { return Name; } }

        /// <summary>
        /// Returns the same column list as BLSitNGoPlayers, except that TournamentName replaces
        /// SitNGoName at the front. Because the list is a full copy, a column added to the base
        /// list is not picked up here automatically.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new[]
            {
                "TournamentName",
                nameof(Face),
                "ShortId",
                "Login",
                "NicknameValue",
                "Status",
                "ContributionDetails",
                "TotalBuyInPrizeFee",
                "BuyIn",
                "RebuyDetails",
                "Addon",
                "AdditionalBuyIn",
                "TotalFeesDetails",
                "KnockoutFeeDetails",
                "Place",
                "Prize",
                "PrizeType",
                "KnockoutBounty",
                "BountyJackpotWin",
                "Comppoints",
                "Details",
                "StartingStack",
                "FinishingStack",
                "RegistratorLogin",
                nameof(IpAddresses),
                "LoginDeviceId",
                "Clients",
                "OperatingSystems",
                "Statistics"
            };
        }
    }
}
