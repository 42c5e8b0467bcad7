/*
 * View model for the take-prize-pool-to-house rule. The constructor fills read-only display values
 * from the canceled tournament state and preselects both options from the amounts present.
 * ConfigChangedCommand reloads through the base Load when an option changes, and CreateConfig
 * packs the two flags into a TakePrizePoolToHouseConfig.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.DistributePrizes.TournamentState;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.DistributePrizes.View;
using DevExpress.Mvvm;
using System.Threading.Tasks;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.DistributePrizes.TakePrizePoolToHouse.View
{
    internal class TakePrizePoolToHouseViewModel : RuleViewModel
    {
        bool payKoBounty;
        bool returnHouseFee;

        public TakePrizePoolToHouseViewModel(
            DistributePrizesData data, 
            CanceledTournamentRepository repository,
            CanceledTournamentState tournamentState)
                : base(data,
                      repository,
                      tournamentState,
                      PrizesDistributionRule.TakePrizePoolToHouse)
        {
            IsWindfall = tournamentState.TourneyType.Equals(data.TournamentTypes.Windfall);

            RemainingKoPool = FormatPositiveMoney(tournamentState.RemainingKoPool);
            // The bounty is preselected only if some KO pool remains; a RemainingKoPool of 0
            // leaves PayKoBounty false.
            PayKoBounty = tournamentState.RemainingKoPool > 0;

            PlayersHouseFee = FormatPositiveMoney(tournamentState.PlayersHouseFee);
            // The house fee is likewise preselected for return only when PlayersHouseFee is above
            // 0.
            ReturnHouseFee = tournamentState.PlayersHouseFee > 0;
            HasJpFee = tournamentState.PlayersJpFee > 0;
            HasBountyJpFee = tournamentState.PlayersBountyJpFee > 0;

            ConfigChangedCommand = new AsyncCommand(ConfigChanged);
        }

        public IAsyncCommand ConfigChangedCommand { get; }

        public bool IsWindfall { get; }

        public string RemainingKoPool { get; }

        public string PlayersHouseFee { get; }

        public bool HasJpFee { get; }

        public bool HasBountyJpFee { get; }

        public bool PayKoBounty
        {
            get => payKoBounty;
            set => SetPropertyValue(ref payKoBounty, value, nameof(PayKoBounty));
        }

        public bool ReturnHouseFee
        {
            get => returnHouseFee;
            set => SetPropertyValue(ref returnHouseFee, value, nameof(ReturnHouseFee));
        }

        public override RuleConfig CreateConfig()
        {
            // Reads the backing fields directly; they hold the same values the properties expose.
            return new TakePrizePoolToHouseConfig(payKoBounty,
                returnHouseFee);
        }

        /// <summary>
        /// IsLoading stays true while Load runs and goes back to false after it completes.
        /// </summary>
        async Task ConfigChanged()
        {
            IsLoading = true;
            await Load();
            IsLoading = false;
        }
    }
}
