/*
 * View model for the ticket-to-all rule, which needs a tournament picked through an embedded
 * FindTournamentViewModel. A selection message from the messenger, or a change of options through
 * ConfigChangedCommand, runs Load again. The overridden Load skips the base load and hides the
 * rule parameters until a tournament is selected. CreateConfig combines the selected tournament id
 * with the MoveStacks and PayKoBounty flags.
 */
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.FindTournament;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.Single;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.DistributePrizes.TournamentState;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.DistributePrizes.View;
using DevExpress.Mvvm;
using System.Threading.Tasks;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.DistributePrizes.TicketToAllRule.View
{
    internal class TicketToAllRuleViewModel : RuleViewModel
    {
        bool moveStacks;
        bool payKoBounty;

        public TicketToAllRuleViewModel(
            DistributePrizesData data,
            CanceledTournamentRepository repository,
            CanceledTournamentState tournamentState,
            FindTournamentViewModel findTournamentViewModel,
            IMessenger messenger
            )
                : base(data,
                    repository,
                    tournamentState,
                    PrizesDistributionRule.TicketToAll)
        {
            FindTournamentViewModel = findTournamentViewModel;
            // Switches on validation in the tournament search view model.
            FindTournamentViewModel.SetCanValidate(true);

            // Every FoundItemSelectedMessage for tournament items reaches TournamentChanged; the
            // handler ignores the message content and only uses it as a signal to reload.
            messenger.Register<FoundItemSelectedMessage<FindTournamentItemViewModel>>(this, TournamentChanged);

            // Moving stacks is on by default; PayKoBounty stays false until the user sets it.
            MoveStacks = true;

            // RemainingKoPool is formatted only when it is positive; otherwise it stays null and
            // HasKoPool stays false.
            if (tournamentState.RemainingKoPool > 0)
            {
                RemainingKoPool = FormatMoney(tournamentState.RemainingKoPool);
                HasKoPool = true;
            }

            ConfigChangedCommand = new AsyncCommand(ConfigChanged);

            LostStackEntries = tournamentState.LostStackEntries;
            HasLostStackEntries = tournamentState.LostStackEntries > 0;
        }

        public FindTournamentViewModel FindTournamentViewModel { get; }

        public bool MoveStacks
        {
            get => moveStacks;
            set => SetPropertyValue(ref moveStacks, value, nameof(MoveStacks));
        }

        public bool PayKoBounty
        {
            get => payKoBounty;
            set => SetPropertyValue(ref payKoBounty, value, nameof(PayKoBounty));
        }

        public string RemainingKoPool { get; }

        public bool HasKoPool { get; }

        public IAsyncCommand ConfigChangedCommand { get; }

        public int LostStackEntries { get; }

        public bool HasLostStackEntries { get; }

        public override Task Load()
        {
            // RuleParametersVisible follows whether a tournament is selected. With none selected,
            // the method returns a completed task without calling the base load.
            RuleParametersVisible = FindTournamentViewModel.IsSelected;
            if (!RuleParametersVisible)
            {
                return Task.CompletedTask;
            }

            return base.Load();
        }

        /// <summary>
        /// Call only after a tournament is selected, since the id is taken from SelectedItem.
        /// </summary>
        public override RuleConfig CreateConfig()
        {
            return new TicketToAllConfig(
                FindTournamentViewModel.SelectedItem.TournamentId,
                MoveStacks,
                PayKoBounty);
        }

        /// <summary>
        /// An async void message handler, so exceptions are caught here and passed to
        /// MessageHelper.ProcessError; the finally block resets IsLoading even when Load fails.
        /// </summary>
        async void TournamentChanged(FoundItemSelectedMessage<FindTournamentItemViewModel> message)
        {
            IsLoading = true;
            try
            {
                await Load();
            }
            catch(System.Exception ex)
            {
                MessageHelper.ProcessError(ex);
            }
            finally
            {
                IsLoading = false;
            }
        }

        /// <summary>
        /// IsLoading is true while Load runs and is set back to false after it completes.
        /// </summary>
        async Task ConfigChanged()
        {
            IsLoading = true;
            await Load();
            IsLoading = false;
        }
    }
}
