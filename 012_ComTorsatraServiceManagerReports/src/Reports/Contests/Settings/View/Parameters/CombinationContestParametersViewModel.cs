/*
 * Abstract base for contest parameter editors that filter by game tables and by a single player
 * access rule. It also holds a game type, a minimum rake and a three-active-players flag for
 * subclasses to save. Init runs the base edit-mode setup before initialising the table filter.
 */
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.UacFilters;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Leaderboards.PaytableTemplates;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Rules;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Html;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.View.Parameters
{
    internal abstract class CombinationContestParametersViewModel : ContestParametersViewModel, IGamesFilterViewModelContainer, IPlayersFilterViewModelContainer
    {
        protected CombinationContestParametersViewModel(
            TablesFilterViewModel tablesFilterViewModel,
            AccessRuleSingleSelectionViewModel playersFilterViewModel)
        {
            // The table filter is exposed through the general GamesFilterViewModel type for the
            // container interface. Because this getter-only property is assigned only here, the
            // cast in Init always succeeds.
            this.GamesFilterViewModel = tablesFilterViewModel;
            this.AccessRulesViewModel = playersFilterViewModel;
        }

        public GamesFilterViewModel GamesFilterViewModel { get; }

        public AccessRuleSingleSelectionViewModel AccessRulesViewModel { get; }

        private ObservableCollection<GuidItemViewModel> gameTypes;
        public ObservableCollection<GuidItemViewModel> GameTypes
        {
            get => this.gameTypes;
            set => this.SetPropertyValue(ref this.gameTypes, value);
        }

        private BLBaseGUID selectedGameType;
        public BLBaseGUID SelectedGameType
        {
            get => this.selectedGameType;
            set => this.SetPropertyValue(ref this.selectedGameType, value);
        }

        private decimal minRake;
        public decimal MinRake
        {
            get => this.minRake;
            set => this.SetPropertyValue(ref this.minRake, value);
        }

        private bool minThreeActivePlayers;
        public bool MinThreeActivePlayers
        {
            get => this.minThreeActivePlayers;
            set => this.SetPropertyValue(ref this.minThreeActivePlayers, value);
        }

        public override void Init(ContestSettingBean bean)
        {
            // Base first, so IsEditMode is set from the bean's operation type before the filter is
            // initialised.
            base.Init(bean);

            ((TablesFilterViewModel)this.GamesFilterViewModel).Init(bean, false);
        }

        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods",
            Justification = SuppressMessageJustifications.SuppressForBinding)]
        public override void SetDefault(ContestSettingBean bean)
        {
            // The default game type is the bean's Texas Hold'em entry; the base SetDefault is
            // empty, so nothing else is reset.
            this.SelectedGameType = bean.ClubGameTypes.TexasHoldem;
        }
    }
}
