/*
 * Backs the shootout option of the tournament settings form and keeps it in line with other
 * options through a shared messenger. Seat-count messages rebuild the players-per-table choices
 * and decide whether the Olympic system may be used. Game-changed messages set the tournament
 * type, which controls the poker-only inactive-players flag. The protected overrides read the
 * option from a setting, write it back or clear it. Toggling the option broadcasts
 * ShootoutCheckedMessage, which the time-limited option listens for.
 */
using System.Collections.ObjectModel;
using System.Linq;
using DevExpress.Mvvm;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General.Entries;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General.Game;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General.Knockout;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General.LateRegistration;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General.Rebuys;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General.TimeLimited;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Common.View.General.Boost;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General.Shootout
{
    internal class ShootoutViewModel : BaseTournamentSettingOptionViewModel
    {
        private readonly IMessenger messenger;

        private bool olympicSystem;
        private bool olympicSystemEnabled;

        /// <summary>
        /// Choices offered for how many players come from each table; the whole list is replaced on
        /// every seat change with the bean's list for that seat count.
        /// </summary>
        private ObservableCollection<int> playersFromTableItems;

        private int selectedPlayersFromTable;
        private bool finishRoundForInactivePlayers;
        /// <summary>
        /// Set only by PokeGameChangedMessage; while it is not Poker, the inactive-players flag is
        /// neither loaded, saved nor reset.
        /// </summary>
        private TournamentType tournamentType;

        public ShootoutViewModel(IMessenger messenger) : base(TounamentSettingOptionType.Shootout)
        {
            this.messenger = messenger;
            // Seat changes drive both the players-per-table list and whether the Olympic system is
            // available, as done in OnSeatsChanged.
            messenger.Register<SeatsChangedMessage>(this, OnSeatsChanged);

            // Register to watch for other Game Settings controls that may disable this option
            messenger.Register<MultipleKnockoutCheckedMessage>(this, OnOptionCheckedMessage);
            messenger.Register<ReEntryCheckedMessage>(this, OnOptionCheckedMessage);
            messenger.Register<MultiEntryCheckedMessage>(this, OnOptionCheckedMessage);
            messenger.Register<LateRegistrationCheckedMessage>(this, OnOptionCheckedMessage);
            messenger.Register<TimeLimitedOptionCheckedMessage>(this, OnOptionCheckedMessage);
            messenger.Register<RebuysCheckedMessage>(this, OnOptionCheckedMessage);
            messenger.Register<BoostCheckedMessage>(this, OnOptionCheckedMessage);
            // A game change only updates TournamentType; it does not reload or save the option.
            messenger.Register<PokeGameChangedMessage>(this, OnGameChangedMessage);
        }

        public ObservableCollection<int> PlayersFromTableItems
        {
            get { return playersFromTableItems; }
            set { SetPropertyValue(ref playersFromTableItems, value); }
        }

        public int SelectedPlayersFromTable
        {
            get { return selectedPlayersFromTable; }
            set { SetPropertyValue(ref selectedPlayersFromTable, value); }
        }

        public bool OlympicSystem
        {
            get { return olympicSystem; }
            set { SetPropertyValue(ref olympicSystem, value); }
        }

        public bool OlympicSystemEnabled
        {
            get { return olympicSystemEnabled; }
            set { SetPropertyValue(ref olympicSystemEnabled, value); }
        }

        /// <summary>
        /// A direct cast of the shared setting that throws InvalidCastException if the setting is
        /// not a BLPokerTournamentSettings, so each use below sits behind a TournamentType == Poker
        /// check.
        /// </summary>
        private Poker.Settings.Common.BLPokerTournamentSettings PokerTournamentSetting
        {
            get { return (Poker.Settings.Common.BLPokerTournamentSettings) this.tournamentSetting; }
        }

        public bool FinishRoundForInactivePlayers
        {
            get { return finishRoundForInactivePlayers; }
            set { SetPropertyValue(ref finishRoundForInactivePlayers, value); }
        }

        public TournamentType TournamentType
        {
            get { return tournamentType; }
            set { SetPropertyValue(ref tournamentType, value); }
        }

        protected override Helpers.WebDocPage DocPage => Helpers.WebDocPages.DOCS_URL_TOURNEY_SHOOTOUT_START;

        public override void Load(Poker.Settings.Common.TournamentSettingsBean bean)
        {
            base.Load(bean);
            // The option's visibility follows the bean's shootout feature flag.
            Show(bean.ShootoutFeatureEnabled);
        }

        /// <summary>
        /// Clears only the two flags; the players-per-table selection keeps whatever the last seat
        /// change chose.
        /// </summary>
        public override void SetDefault()
        {
            this.OlympicSystem = false;
            this.FinishRoundForInactivePlayers = false;
        }

        protected override bool CalcCheckOption(BLBaseTournamentSetting tournamentSetting) {
            return tournamentSetting.Shootout;
        }

        protected override void InitCheckedOption(
            BLBaseTournamentSetting tournamentSetting)
        {
            this.SelectedPlayersFromTable = tournamentSetting.PlayersFromTable;
            this.OlympicSystem = tournamentSetting.OlympicSystem;
            // Relies on a game-changed message having arrived first; otherwise the poker flag
            // keeps its current value.
            if (this.TournamentType == TournamentType.Poker)
            {
                this.FinishRoundForInactivePlayers = this.PokerTournamentSetting.FinishRoundForInactivePlayers;
            }
        }

        protected override void SaveInternal()
        {
            this.tournamentSetting.Shootout = this.OptionChecked;
            this.tournamentSetting.PlayersFromTable = this.SelectedPlayersFromTable;
            this.tournamentSetting.OlympicSystem = this.OlympicSystem;
            if (this.TournamentType == TournamentType.Poker)
            {
                this.PokerTournamentSetting.FinishRoundForInactivePlayers = this.FinishRoundForInactivePlayers;
            }
        }

        /// <summary>
        /// Returns the setting to the shootout-off state no matter what the view model currently
        /// shows.
        /// </summary>
        protected override void Reset()
        {
            this.tournamentSetting.Shootout = false;
            this.tournamentSetting.PlayersFromTable = 0;
            this.tournamentSetting.OlympicSystem = false;
            if (this.TournamentType == TournamentType.Poker)
            {
                this.PokerTournamentSetting.FinishRoundForInactivePlayers = false;
            }
        }

        protected override void OnCheckOption(bool optionChecked)
        {
            // Lets other options react; TimeLimitedViewModel registers this message with its
            // OnOptionCheckedMessage handler.
            messenger.Send(new ShootoutCheckedMessage(optionChecked));
        }

        private void OnSeatsChanged(SeatsChangedMessage message)
        {
            int seats = message.Seats;
            // An unknown seat count stops with a TorsatraException instead of leaving the previous
            // list in place.
            if (!this.bean.PlayersFromTableDictionary.ContainsKey(seats))
            {
                throw new TorsatraException("Can't find playersFromTable for seats count: " + seats);
            }

            this.PlayersFromTableItems = new ObservableCollection<int>(this.bean.PlayersFromTableDictionary[seats]);
            // Picks the first choice; if the list for that seat count is empty, First throws
            // InvalidOperationException.
            this.SelectedPlayersFromTable = this.PlayersFromTableItems.First();

            // The Olympic system is allowed only for two-seat tables, so seats 2 enables it and
            // seats 6 disables it; in both cases it is unchecked so an earlier choice never
            // carries over.
            this.OlympicSystemEnabled = seats == 2;
            this.OlympicSystem = false;
        }

        private void OnGameChangedMessage(PokeGameChangedMessage gameChangedMessage)
        {
            this.TournamentType = gameChangedMessage.TournamentType;
        }
    }
}
