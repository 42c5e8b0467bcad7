/*
 * Holds the editable Chinese poker settings of a poker table group, on top of the shared poker
 * parameters of the base view model. The constructor fills the royalty and fantasy combo lists and
 * the availability flags from the service's ChinesePokerGameParametersBean. It also subscribes to
 * CapChangedMessage so that a new cap re-runs point score validation. SetDefault, SetSettings and
 * Save each run the base class first, then the speed view model, then move scoring, royalty,
 * fantasy and point score between these properties and a PokerTableGroupSetting. Picking a fantasy
 * type switches the fantasy timeout on the speed view model on or off.
 */
using DevExpress.Mvvm;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Input;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.ChinesePoker.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.TableGroups;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.Common.Messages;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.ChinesePoker.Settings.Common;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Validation;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.Game
{
    internal class PokerChineseTableGroupGameParametersViewModel : PokerTableGroupGameParametersViewModel
    {
        private ObservableCollection<GuidItemViewModel> fantasyTypes;

        private decimal pointScore;

        private bool royalitiesAvailable;

        private ObservableCollection<GuidItemViewModel> royaltyTypes;

        /// <summary>
        /// The only stored form of the scoring type: true maps to Scoring16 and false to Scoring24
        /// through ScoringType.
        /// </summary>
        private bool scoring16Checked;

        private bool scoringAvailable;

        private BLBaseGUID selectedFantasyType;

        private BLBaseGUID selectedRoyaltyType;

        private PokerChineseTableGameSpeedViewModel pokerChineseTableGameSpeedViewModel;

        /// <summary>
        /// The last cap received through CapChangedMessage. It stays 0 until the first message
        /// arrives, and 0 switches off the multiple check in ValidateProperty.
        /// </summary>
        private decimal cap;


        public PokerChineseTableGroupGameParametersViewModel(IMessenger messenger, PokerChineseTableGameSpeedViewModel pokerChineseTableGameSpeedViewModel,
            GameService service)
            : base(messenger, pokerChineseTableGameSpeedViewModel, service)
        {
            OpenFantasyLandDocLinkCommand = new DelegateCommand(OpenFantasyLandDoc);
            PokerChineseTableGameSpeedViewModel = pokerChineseTableGameSpeedViewModel;
            RoyaltyTypes = ComboUtils.GetGuidItemViewModels(ChinesePokerGameParametersBean.RoyaltyTypesDictionary);
            FantasyTypes = ComboUtils.GetGuidItemViewModels(ChinesePokerGameParametersBean.FantasyTypesDictionary);
            ScoringAvailable = ChinesePokerGameParametersBean.ScoringAvailable;
            RoyalitiesAvailable = ChinesePokerGameParametersBean.RoyaltiesAvailable;
            // The view model registers itself as recipient, so cap changes from elsewhere in the
            // editor reach OnCapChanged.
            messenger.Register<CapChangedMessage>(this, OnCapChanged);
        }

        private void OnCapChanged(CapChangedMessage obj)
        {
            cap = obj.Cap;
            // PointScore itself has not changed, but its validity depends on the cap, so it is
            // validated again against the new value.
            Validate(nameof(PointScore));
        }

        public PokerChineseTableGameSpeedViewModel PokerChineseTableGameSpeedViewModel
        {
            get => pokerChineseTableGameSpeedViewModel;
            set => SetPropertyValue(ref pokerChineseTableGameSpeedViewModel, value);
        }

        private ChinesePokerGameParametersBean ChinesePokerGameParametersBean
        {
            // Every read goes through the service, so these members always see the service's
            // current bean.
            get { return service.ChinesePokerGameParametersBean; }
        }

        public ICommand OpenFantasyLandDocLinkCommand { get; }

        public bool Scoring16Checked
        {
            get => scoring16Checked;
            set => SetPropertyValue(ref scoring16Checked, value);
        }

        public ObservableCollection<GuidItemViewModel> RoyaltyTypes
        {
            get => royaltyTypes;
            set => SetPropertyValue(ref royaltyTypes, value);
        }

        public decimal PointScore
        {
            get => pointScore;
            set => SetPropertyValue(ref pointScore, value);
        }

        public BLBaseGUID SelectedRoyaltyType
        {
            get => selectedRoyaltyType;
            set => SetPropertyValue(ref selectedRoyaltyType, value);
        }

        public ObservableCollection<GuidItemViewModel> FantasyTypes
        {
            get => fantasyTypes;
            set => SetPropertyValue(ref fantasyTypes, value);
        }

        public BLBaseGUID SelectedFantasyType
        {
            get => selectedFantasyType;
            set
            {
                // OnSelectedFantasyTypeChanged runs only when SetPropertyValue returns true.
                if (SetPropertyValue(ref selectedFantasyType, value))
                {
                    OnSelectedFantasyTypeChanged();
                }
            }
        }

        private BLOfcScoringTypes ScoringTypes
        {
            get => ChinesePokerGameParametersBean.ScoringTypes;
        }

        public bool ScoringAvailable
        {
            get => scoringAvailable;
            set => SetPropertyValue(ref scoringAvailable, value);
        }

        public bool RoyalitiesAvailable
        {
            get => royalitiesAvailable;
            set => SetPropertyValue(ref royalitiesAvailable, value);
        }

        private BLBaseGUID ScoringType
        {
            // For example, a checked box yields ScoringTypes.Scoring16 and an unchecked box yields
            // Scoring24, so no third type can be produced.
            get => Scoring16Checked ? ScoringTypes.Scoring16 : ScoringTypes.Scoring24;
            set
            {
                if (value.Equals(ScoringTypes.Scoring16))
                {
                    Scoring16Checked = true;
                }
                else if (value.Equals(ScoringTypes.Scoring24))
                {
                    Scoring16Checked = false;
                }
                else 
                    throw new TorsatraException("Unsupported scoring type: " + value);
            }
        }

        private void OnSelectedFantasyTypeChanged()
        {
            // The fantasy timeout stays editable for every fantasy type except None.
            PokerChineseTableGameSpeedViewModel.IsEnabledFantasyTimeout =
                !selectedFantasyType.Equals(ChinesePokerGameParametersBean.FantasyTypes.None);
        }

        public override void SetDefault()
        {
            base.SetDefault();
            PokerChineseTableGameSpeedViewModel.SetDefault();
            Scoring16Checked = true;
            // Russian royalties are the default only when the bean reports royalties as available;
            // otherwise the default is American.
            SelectedRoyaltyType = RoyalitiesAvailable
                ? ChinesePokerGameParametersBean.RoyaltyTypes.Russian
                : ChinesePokerGameParametersBean.RoyaltyTypes.American;
            SelectedFantasyType = ChinesePokerGameParametersBean.FantasyTypes.None;
        }

        public override void SetSettings(PokerTableGroupSetting pokerTableSetting)
        {
            base.SetSettings(pokerTableSetting);
            // The speed view model is loaded before SelectedFantasyType is assigned, so any
            // timeout enablement set by the fantasy setter is applied to the speed view model in
            // its loaded state.
            PokerChineseTableGameSpeedViewModel.SetSettings(pokerTableSetting);
            ScoringType = pokerTableSetting.ScoringType;
            SelectedRoyaltyType = pokerTableSetting.RoyaltyType;
            SelectedFantasyType = pokerTableSetting.FantasyType;
            PointScore = pokerTableSetting.PointScore;
        }

        public override void Save(PokerTableGroupSetting pokerTableSetting)
        {
            base.Save(pokerTableSetting);
            PokerChineseTableGameSpeedViewModel.Save(pokerTableSetting);
            // The saved scoring type is derived from the checkbox, so it is always Scoring16 or
            // Scoring24.
            pokerTableSetting.ScoringType = ScoringType;
            pokerTableSetting.RoyaltyType = SelectedRoyaltyType;
            pokerTableSetting.FantasyType = SelectedFantasyType;
            pokerTableSetting.PointScore = PointScore;
        }

        protected override IEnumerable<ValidationError> ValidateProperty(string propertyName)
        {
            if (propertyName == nameof(PointScore))
            {
                // Zero and negative values are rejected first. Because of this ordering, the
                // modulo below never divides by zero.
                if (PointScore <= 0)
                {
                    yield return new ValidationError("Point score must be greater than 0", false);
                }
                else if (cap != 0 && cap % PointScore != 0)
                {
                    yield return new ValidationError("Cap must be a multiple of Point score", false);
                }
            }
            
        }

        public override IReadOnlyList<PokerTableAttribute> GetPokerTableAttributes()
        {
            // No Chinese-poker-specific table attributes are contributed, so callers always
            // receive an empty list from this override.
            return new List<PokerTableAttribute>();
        }


        private void OpenFantasyLandDoc()
        {
            // Opens the Chinese poker creation documentation page, using the base URL taken from
            // the service.
            WebDocPages.DOCS_URL_CHINESE_POKER_CREATION.Open(service.WebDocPageUrl);
        }
    }
}
