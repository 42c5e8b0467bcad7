/*
 * Loads and holds the player list for one canceled tournament under a given distribution rule. The
 * constructor packs tournament, rule and config into request arguments. Load then sends them
 * through the repository, wraps each returned player in a row view model and sets the knockout
 * flag. Players stays unset until a load succeeds, and both list properties raise change
 * notifications through SetPropertyValue so a bound window refreshes.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Ban;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.DistributePrizes.View;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.DistributePrizes.CanceledPlayers.View
{
    internal class CanceledPlayersViewModel : BaseLoadingViewModel, IAsyncLoadViewModel
    {
        private readonly CanceledTournamentRepository repository;
        private readonly DistributePrizesData data;

        private readonly GetPlayersArgs args;

        private ObservableCollection<CanceledPlayerViewModel> players;

        private bool isKnockout;

        public CanceledPlayersViewModel(string tournamentName,
            CanceledTournamentRepository repository,
            BLBaseGUID tournamentId,
            PrizesDistributionRule rule, RuleConfig config,
            DistributePrizesData data)
        {
            this.repository = repository;
            this.data = data;

            // The request is built once here, so every Load call asks for the same tournament,
            // rule and config.
            args = new GetPlayersArgs(tournamentId, rule, config);

            TournamentName = tournamentName;
            // The summary format string is derived from the currency mask and the money format of
            // the tournament's wallet held in the shared data.
            SummaryMoneyFormat = MoneyFormatHelper.GetMoneyFormatString(
                LocalValidityMasks.Currency.RegExpMask, data.MoneyFormat);
        }

        public string TournamentName { get; }

        public string SummaryMoneyFormat { get; }

        public ObservableCollection<CanceledPlayerViewModel> Players
        {
            get
            {
                return players;
            }

            set
            {
                SetPropertyValue(ref players, value, nameof(Players));
            }
        }

        public bool IsKnockout
        {
            get
            {
                return isKnockout;
            }

            set
            {
                SetPropertyValue(ref isKnockout, value, nameof(IsKnockout));
            }
        }

        /// <summary>
        /// The local result variable shadows the args field, which is why the request is passed as
        /// this.args.
        /// </summary>
        public async Task Load()
        {
            AsyncCallEventArgs args = await repository.GetPlayers(this.args);
            // When the call did not load, Players keeps its previous value, which is null before
            // the first successful load.
            if (args.IsLoaded)
            {
                Players = new ObservableCollection<CanceledPlayerViewModel>(
                    args.Objects.Cast<CanceledPlayer>().Select(
                        player => new CanceledPlayerViewModel(player, data)));
                // The tournament counts as knockout when at least one player has an unpaid bounty
                // above zero; a null bounty compares as false, so players without one never set
                // the flag.
                IsKnockout = Players.Any(player => player.UnpaidKoBounty > 0);
            }

            // Logic errors are shown whether or not the player list loaded.
            if (args.LogicErrors.Any())
            {
                GUIUtils.ShowLogicErrorMessages(args.LogicErrors);
            }
        }
    }
}
