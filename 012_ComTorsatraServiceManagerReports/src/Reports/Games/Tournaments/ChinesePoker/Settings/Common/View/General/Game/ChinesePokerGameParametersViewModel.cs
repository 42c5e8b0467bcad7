/*
 * Edits a tournament's Chinese poker game parameters: a 16/24 scoring switch, royalty and fantasy
 * types, and a nested game-speed view model for timeouts. Load comes first, because it fills the
 * choice lists and availability flags from the bean, and SetDefault and the fantasy check read the
 * bean's GUID sets. SetTournamentSettings passes the setting object down, Init copies its values
 * into the editor, and Save writes them back. Each step runs the base class first and then
 * forwards to the game-speed view model. Picking a fantasy type switches the nested fantasy
 * timeout on or off.
 */
using System.Collections.ObjectModel;
using System.Windows.Input;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.LevelsStructure.View;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General.Game;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Common;
using DevExpress.Mvvm;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.ChinesePoker.Settings.Common.View.General.Game
{
    internal class ChinesePokerGameParametersViewModel : BaseGameParametersViewModel
    {
        /// <summary>
        /// Holds the whole scoring choice: true means Scoring16 and false means Scoring24, so no
        /// other scoring type can be kept.
        /// </summary>
        private bool scoring16Checked;
        private ObservableCollection<GuidItemViewModel> royaltyTypes;
        private BLBaseGUID selectedRoyaltyType;
        private ObservableCollection<GuidItemViewModel> fantasyTypes;
        private BLBaseGUID selectedFantasyType;
        private bool scoringAvailable;
        private bool royalitiesAvailable;
        private GameSpeedChineseViewModel gameSpeedChineseViewModel;

        public ChinesePokerGameParametersViewModel(PokerLevelsStructureSingleSelectionViewModel pokerLevelsStructureItemsViewModel, GameSpeedChineseViewModel gameSpeedViewModel) : base(pokerLevelsStructureItemsViewModel)
        {
            GameSpeedChineseViewModel = gameSpeedViewModel;
            OpenFantasyLandDocLinkCommand = new DelegateCommand(OpenFantasyLandDoc);
        }

        public GameSpeedChineseViewModel GameSpeedChineseViewModel
        {
            get => gameSpeedChineseViewModel;
            set => SetPropertyValue(ref gameSpeedChineseViewModel, value, nameof(GameSpeedChineseViewModel));
        }

        /// <summary>
        /// Reads the base class's bean field, so every member using it depends on that field having
        /// been set.
        /// </summary>
        private ChinesePokerGameParametersBean ChinesePokerGameParametersBean => bean.ChinesePokerGameParametersBean;

        /// <summary>
        /// Casts the base setting. A setting of another type throws InvalidCastException on any
        /// Init or Save.
        /// </summary>
        private BLChinesePokerTournamentSetting ChinesePokerTournamentSetting => (BLChinesePokerTournamentSetting)tournamentSetting;

        public ICommand OpenFantasyLandDocLinkCommand { get; }

        public bool Scoring16Checked
        {
            get => scoring16Checked;
            set => SetPropertyValue(ref scoring16Checked, value, nameof(Scoring16Checked));
        }

        public ObservableCollection<GuidItemViewModel> RoyaltyTypes
        {
            get => royaltyTypes;
            set => SetPropertyValue(ref royaltyTypes, value, nameof(RoyaltyTypes));
        }

        public BLBaseGUID SelectedRoyaltyType
        {
            get => selectedRoyaltyType;
            set => SetPropertyValue(ref selectedRoyaltyType, value, nameof(SelectedRoyaltyType));
        }

        public ObservableCollection<GuidItemViewModel> FantasyTypes
        {
            get => fantasyTypes;
            set => SetPropertyValue(ref fantasyTypes, value, nameof(FantasyTypes));
        }

        public BLBaseGUID SelectedFantasyType
        {
            get => selectedFantasyType;
            set
            {
                if (SetPropertyValue(ref selectedFantasyType, value, nameof(SelectedFantasyType)))
                {
                    OnSelectedFantasyTypeChanged();
                }
            }
        }

        BLOfcScoringTypes ScoringTypes => ChinesePokerGameParametersBean.ScoringTypes;

        public bool ScoringAvailable
        {
            get => scoringAvailable;
            set => SetPropertyValue(ref scoringAvailable, value, nameof(ScoringAvailable));
        }

        public bool RoyalitiesAvailable
        {
            get => royalitiesAvailable;
            set => SetPropertyValue(ref royalitiesAvailable, value, nameof(RoyalitiesAvailable));
        }

        /// <summary>
        /// Translates between the switch and a scoring GUID for Init and Save. For example, Init
        /// with the bean's Scoring24 sets the switch to false, and Save then reads Scoring24 back.
        /// A GUID that matches neither value throws a TorsatraException naming it.
        /// </summary>
        BLBaseGUID ScoringType
        {
            get
            {
                if (Scoring16Checked)
                {
                    return ScoringTypes.Scoring16;
                }

                return ScoringTypes.Scoring24;
            }
            set
            {
                if (value.Equals(ScoringTypes.Scoring16))
                {
                    Scoring16Checked = true;
                    return;
                }

                if (value.Equals(ScoringTypes.Scoring24))
                {
                    Scoring16Checked = false;
                    return;
                }

                throw new TorsatraException("Unsupported scoring type: " + value);
            }
        }

        void OnSelectedFantasyTypeChanged()
        {
            // The fantasy timeout is editable for every fantasy type except None, and the nested
            // view model revalidates it when this flag changes.
            GameSpeedChineseViewModel.IsEnabledFantasyTimeout = !selectedFantasyType.Equals(ChinesePokerGameParametersBean.FantasyTypes.None);
        }

        /// <summary>
        /// Runs the base, then the speed view model, then rebuilds both choice lists from the
        /// bean's dictionaries, replacing any earlier lists.
        /// </summary>
        public override void Load(TournamentSettingsBean bean)
        {
            base.Load(bean);
            GameSpeedChineseViewModel.Load(bean);
            RoyaltyTypes = ComboUtils.GetGuidItemViewModels(ChinesePokerGameParametersBean.RoyaltyTypesDictionary);
            FantasyTypes = ComboUtils.GetGuidItemViewModels(ChinesePokerGameParametersBean.FantasyTypesDictionary);
            ScoringAvailable = ChinesePokerGameParametersBean.ScoringAvailable;
            RoyalitiesAvailable = ChinesePokerGameParametersBean.RoyaltiesAvailable;
        }

        public override void SetDefault()
        {
            base.SetDefault();
            Scoring16Checked = true;
            // Relies on Load having set RoyalitiesAvailable. For example, true gives Russian and
            // false gives American.
            SelectedRoyaltyType = RoyalitiesAvailable ? ChinesePokerGameParametersBean.RoyaltyTypes.Russian : ChinesePokerGameParametersBean.RoyaltyTypes.American;
            // When this value differs from the current one, the setter also switches the fantasy
            // timeout off in the speed view model.
            SelectedFantasyType = ChinesePokerGameParametersBean.FantasyTypes.None;
            GameSpeedChineseViewModel.SetDefault();
        }

        public override void SetTournamentSettings(BLBaseTournamentSetting tournamentSetting)
        {
            base.SetTournamentSettings(tournamentSetting);
            // The speed view model keeps its own reference, which its Save needs.
            GameSpeedChineseViewModel.SetTournamentSettings(tournamentSetting);
        }

        public override void Init(BLBaseTournamentSetting tournamentSetting)
        {
            base.Init(tournamentSetting);
            // Goes through the ScoringType setter, so an unknown scoring GUID makes Init throw
            // here.
            ScoringType = ChinesePokerTournamentSetting.ScoringType;
            SelectedRoyaltyType = ChinesePokerTournamentSetting.RoyaltyType;
            // Set before the speed view model's Init, so the fantasy timeout's enabled flag is
            // already updated when the timeout values arrive.
            SelectedFantasyType = ChinesePokerTournamentSetting.FantasyType;
            GameSpeedChineseViewModel.Init(tournamentSetting);
        }

        public override void Save()
        {
            base.Save();
            // Scoring is always saved from the switch, as either Scoring16 or Scoring24.
            ChinesePokerTournamentSetting.ScoringType = ScoringType;
            ChinesePokerTournamentSetting.RoyaltyType = SelectedRoyaltyType;
            ChinesePokerTournamentSetting.FantasyType = SelectedFantasyType;
            GameSpeedChineseViewModel.Save();
        }

        void OpenFantasyLandDoc()
        {
            // Hands the Chinese poker creation page constant to Open together with the bean's
            // WebDocPageUrl.
            var url = WebDocPages.DOCS_URL_CHINESE_POKER_CREATION;
            url.Open(bean.WebDocPageUrl);
        }
    }
}
