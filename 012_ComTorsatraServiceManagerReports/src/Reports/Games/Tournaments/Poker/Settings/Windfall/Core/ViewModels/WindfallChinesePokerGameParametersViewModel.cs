/*
 * Extends the shared windfall game parameters with Chinese poker choices: scoring type, royalty
 * type and fantasy type, all taken from the bean's ChinesePokerGameParametersBean. Init fills the
 * royalty and fantasy combo lists and the availability flags from that bean, so it must come
 * before SetDefault, SetSettings and Save, which read it. Scoring is held as a single
 * Scoring16Checked flag, and the private ScoringType property maps it to and from the bean's two
 * scoring ids. Selecting any fantasy type other than None enables the fantasy timeout on the
 * Chinese game speed view model.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Input;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.LevelsStructure.View;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.ChinesePoker.Settings.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.ChinesePoker.Settings.Common.View.General.Game;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using DevExpress.Mvvm;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Windfall.Core.ViewModels;

internal class WindfallChinesePokerGameParametersViewModel : WindfallGameParametersViewModel
{
    private ObservableCollection<GuidItemViewModel> fantasyTypes;
    private WindafallGameSpeedChineseViewModel windfallGameSpeedChineseViewModel;
    private bool royalitiesAvailable;
    private ObservableCollection<GuidItemViewModel> royaltyTypes;
    private bool scoring16Checked;
    private bool scoringAvailable;
    private BLBaseGUID selectedFantasyType;
    private BLBaseGUID selectedRoyaltyType;

    public WindfallChinesePokerGameParametersViewModel(
        PokerLevelsStructureSingleSelectionViewModel levelsStructureItemsViewModel,
        WindafallGameSpeedChineseViewModel  gameSpeedViewModel) :
        base(levelsStructureItemsViewModel, gameSpeedViewModel)
    {
        OpenFantasyLandDocLinkCommand   =   new DelegateCommand(OpenFantasyLandDoc);
        // The same object is also passed to the base as its game speed model. Keeping this typed
        // reference lets the view bind to the Chinese-specific speed fields and lets the fantasy
        // handler reach IsEnabledFantasyTimeout.
        WindafallGameSpeedChineseViewModel = gameSpeedViewModel;
    }

    public WindafallGameSpeedChineseViewModel WindafallGameSpeedChineseViewModel
    {
        get => windfallGameSpeedChineseViewModel;
        set => SetPropertyValue(ref windfallGameSpeedChineseViewModel, value, () => WindafallGameSpeedChineseViewModel);
    }
    /// <summary>
    /// Reads the base bean, so it throws before Init has stored one.
    /// </summary>
    private ChinesePokerGameParametersBean ChinesePokerGameParametersBean => bean.ChinesePokerGameParametersBean;
    public ICommand OpenFantasyLandDocLinkCommand { get; }

    public bool Scoring16Checked { get => scoring16Checked; set => SetPropertyValue(ref scoring16Checked, value, () => Scoring16Checked); }
    public ObservableCollection<GuidItemViewModel> RoyaltyTypes { get => royaltyTypes; set => SetPropertyValue(ref royaltyTypes, value, () => RoyaltyTypes); }

    public BLBaseGUID SelectedRoyaltyType { get => selectedRoyaltyType; set => SetPropertyValue(ref selectedRoyaltyType, value, () => SelectedRoyaltyType); }
    public ObservableCollection<GuidItemViewModel> FantasyTypes { get => fantasyTypes; set => SetPropertyValue(ref fantasyTypes, value, () => FantasyTypes); }

    public BLBaseGUID SelectedFantasyType
    {
        get => selectedFantasyType;
        set
        {
            // The change handler runs only when SetPropertyValue reports a change, so assigning
            // the same fantasy type again leaves the timeout flag untouched.
            if (SetPropertyValue(ref selectedFantasyType, value, () => SelectedFantasyType))
            {
                OnSelectedFantasyTypeChanged();
            }
        }
    }

    private BLOfcScoringTypes ScoringTypes => ChinesePokerGameParametersBean.ScoringTypes;
    public bool ScoringAvailable { get => scoringAvailable; set => SetPropertyValue(ref scoringAvailable, value, () => ScoringAvailable); }
    public bool RoyalitiesAvailable { get => royalitiesAvailable; set => SetPropertyValue(ref royalitiesAvailable, value, () => RoyalitiesAvailable); }

    /// <summary>
    /// Checked maps to Scoring16 and unchecked to Scoring24. Setting any other id throws
    /// TorsatraException, so SetSettings fails on a setting whose ScoringType is neither.
    /// </summary>
    private BLBaseGUID ScoringType
    {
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
            {
                throw new TorsatraException("Unsupported scoring type: " + value);
            }
        }
    }

    private void OnSelectedFantasyTypeChanged()
    {
        // Example: with None selected the fantasy timeout is disabled, and any other fantasy type
        // enables it.
        WindafallGameSpeedChineseViewModel.IsEnabledFantasyTimeout = !selectedFantasyType.Equals(ChinesePokerGameParametersBean.FantasyTypes.None);
    }

    public override void Init(PokerWindfallSettingsBean bean)
    {
        base.Init(bean);
 
        RoyaltyTypes    = ComboUtils.GetGuidItemViewModels(ChinesePokerGameParametersBean.RoyaltyTypesDictionary);
        FantasyTypes    = ComboUtils.GetGuidItemViewModels(ChinesePokerGameParametersBean.FantasyTypesDictionary);

        ScoringAvailable    = ChinesePokerGameParametersBean.ScoringAvailable;
        RoyalitiesAvailable = ChinesePokerGameParametersBean.RoyaltiesAvailable;
    }

    public override void SetDefault()
    {
        base.SetDefault();

        Scoring16Checked    = true;
        // The default royalty is Russian when royalties are available and American otherwise.
        SelectedRoyaltyType = RoyalitiesAvailable ? ChinesePokerGameParametersBean.RoyaltyTypes.Russian : ChinesePokerGameParametersBean.RoyaltyTypes.American;
        // If this changes the selection, OnSelectedFantasyTypeChanged disables the fantasy
        // timeout.
        SelectedFantasyType = ChinesePokerGameParametersBean.FantasyTypes.None;
    }

    public override void SetSettings(PokerWindfallSetting windfallSetting)
    {
        base.SetSettings(windfallSetting);

        // Chinese poker keeps its level structure in PointsStructureId, whereas the poker variant
        // uses BlindStructureId.
        LevelsStructureSingleSelectionViewModel.SelectedKey = windfallSetting.PointsStructureId;
        ScoringType                                         = windfallSetting.ScoringType;
        SelectedRoyaltyType                                 = windfallSetting.RoyaltyType;
        SelectedFantasyType                                 = windfallSetting.FantasyType;
    }

    /// <summary>
    /// Mirrors SetSettings; ScoringType turns the checkbox back into a scoring id.
    /// </summary>
    public override void Save(PokerWindfallSetting windfallSetting)
    {
        base.Save(windfallSetting);

        windfallSetting.PointsStructureId = LevelsStructureSingleSelectionViewModel.SelectedKey;
        windfallSetting.ScoringType      = ScoringType;
        windfallSetting.RoyaltyType      = SelectedRoyaltyType;
        windfallSetting.FantasyType      = SelectedFantasyType;
    }

    /// <summary>
    /// Uses the bean's web doc base URL, so it needs Init to have run.
    /// </summary>
    private void OpenFantasyLandDoc()
    {
        WebDocPages.DOCS_URL_CHINESE_POKER_CREATION.Open(bean.WebDocPageUrl);
    }
}
