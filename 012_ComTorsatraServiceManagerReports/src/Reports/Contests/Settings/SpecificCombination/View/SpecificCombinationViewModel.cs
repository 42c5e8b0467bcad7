/*
 * Edits the settings of a specific-combination contest. SetData must run first: it stores the
 * per-game-type configs and fills GameTypes with their names, and the game-type command later
 * looks up the selected type in those configs to pass to the betting-round editor. SetParameters
 * loads saved parameters into this view model and its betting-round child, and Save builds a new
 * parameters object and lets that child add its part. Read-only mode spreads to both child
 * editors.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.Common.View;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.InstantPrizes.View;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.UacFilters;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.View.Parameters;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Rules;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Validation;
using DevExpress.Mvvm;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.SpecificCombination.View;

internal class SpecificCombinationViewModel : CombinationContestParametersViewModel, IInstantPrizesPaymentDetailsViewModelContainer
{
    private SpecificCombinationContestSettingParameters parameters;
    private IReadOnlyDictionary<BLBaseGUID, SclGameTypeConfig> config;
    private bool playerMustGoToShowdown;


    public SpecificCombinationViewModel(CardsCombinationBettingRoundViewModel cardsCombinationBettingRoundViewModel, InstantPrizesPaymentDetailsViewModel instantPrizesPaymentDetailsViewModel, TablesFilterViewModel tablesFilterViewModel, AccessRuleSingleSelectionViewModel playersFilterViewModel) : base(tablesFilterViewModel, playersFilterViewModel)
    {
        CardsCombinationBettingRoundViewModel = cardsCombinationBettingRoundViewModel;
        ChangeGameTypeCommand = new DelegateCommand(GameTypeChanged);
        InstantPrizesPaymentDetailsViewModel = instantPrizesPaymentDetailsViewModel;
    }

    public ICommand ChangeGameTypeCommand { get; }

    public CardsCombinationBettingRoundViewModel CardsCombinationBettingRoundViewModel { get; }

    public InstantPrizesPaymentDetailsViewModel InstantPrizesPaymentDetailsViewModel { get; }

    public bool PlayerMustGoToShowdown
    {
        get => playerMustGoToShowdown; set => SetPropertyValue(ref playerMustGoToShowdown, value);
    }

    public override WebDocPage DocLink => WebDocPages.DOCS_URL_CONTESTS_SCL_START;

    private void GameTypeChanged()
    {
        // Needs SetData to have run, since config is null until then, and the selected game type
        // must be a key of config.
        SclGameTypeConfig gameTypeConfig = config[SelectedGameType];
        CardsCombinationBettingRoundViewModel.GameTypeChanged(SelectedGameType, gameTypeConfig);
    }

    public override void SetData(ContestEditorConfig contestEditorConfig)
    {
        config = contestEditorConfig.SclGameTypeConfigs;
        // Only the display names go to the combo box; the full configs stay in config for the
        // lookup when the game type changes.
        var dictionary = config.ToDictionary(pair => pair.Key, pair => pair.Value.GameTypeName);
        GameTypes = ComboUtils.GetGuidItemViewModels(dictionary);
    }

    public override void SetReadOnly()
    {
        base.SetReadOnly();
        CardsCombinationBettingRoundViewModel.SetReadOnly(true);
        InstantPrizesPaymentDetailsViewModel.IsReadOnly = true;
        // The instant-prize editor nested inside the payment-details editor is locked as well as
        // its parent.
        InstantPrizesPaymentDetailsViewModel.InstantPrizeViewModel.IsReadOnly = true;
    }

    public override void SetDefault(ContestSettingBean bean)
    {
        base.SetDefault(bean);
        // Runs after the base defaults, so a new contest starts with a minimum rake of 0.01, which
        // passes the zero check in ValidateProperty.
        MinRake = 0.01m;
    }

    public override void SetParameters(ContestSettingParameters contestSettingParameters)
    {
        // The cast throws InvalidCastException for any other parameters type. The combination is
        // set on the child before SetData hands it the whole parameters object.
        parameters = (SpecificCombinationContestSettingParameters)contestSettingParameters;
        SelectedGameType = parameters.GameType;
        CardsCombinationBettingRoundViewModel.SelectedCombination = parameters.Combination;
        CardsCombinationBettingRoundViewModel.SetData(parameters);
        PlayerMustGoToShowdown = parameters.PlayerMustGoToShowdown;
        MinThreeActivePlayers = parameters.MinThreeActivePlayers;
        MinRake = parameters.MinRake;
    }

    public override ContestSettingParameters Save()
    {
        var result = new SpecificCombinationContestSettingParameters(SelectedGameType,
            CardsCombinationBettingRoundViewModel.SelectedCombination, MinThreeActivePlayers, MinRake)
        {
            PlayerMustGoToShowdown = PlayerMustGoToShowdown
        };
        // The child fills in its betting-round data only after the result has been built from this
        // view model's own values.
        CardsCombinationBettingRoundViewModel.Save(result);
        return result;
    }

    protected override IEnumerable<ValidationError> ValidateProperty(string propertyName)
    {
        // Reports an error only when MinRake is the property being checked and it equals 0.00;
        // every other property yields no errors here.
        if (propertyName == nameof(MinRake) && MinRake == 0.00m)
        {
            yield return new ValidationError("Min rake must be positive", false);
        }
    }
}
