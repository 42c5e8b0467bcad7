/*
 * Edits the prize part of a poker windfall tournament setting: the jackpot amount, the payout
 * table, and the jackpot, bounty, recent-winners and deal-making option panels, each held as a
 * child view model. Init must run first, because it stores the settings bean and hands it to the
 * children, and EditJackpotEnabled reads that bean. SetSettings copies a PokerWindfallSetting into
 * this model and its children. Save writes the edited values back into a setting object in the
 * same split, with each child writing its own fields. Currency changes arrive through the
 * messenger and replace MoneyFormat, and RecentWinnersAdditionalViewModel, the checkable
 * recent-winners option, sits alongside.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Input;
using Com.Torsatra.ServiceManager.BizLogic.DictionaryService;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.JackpotInfo;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.JackpotInfo.Bounty;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.JackpotInfo.Windfall;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.PayoutTable;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.PayoutTable;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Windfall.Core.Jackpot;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Windfall.Core.Messages;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Windfall.Core.Services;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Validation;
using DevExpress.Mvvm;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Windfall.Core.ViewModels;

internal class PrizeViewModel : BaseValidateViewModel
{
    /// <summary>
    /// Loads the jackpot for the current setting on request, and its OnSaved event delivers the
    /// result to OnAdjustJackpot.
    /// </summary>
    private readonly WindfallJackpotActionLogic windfallJackpotActionLogic;
    /// <summary>
    /// Set in Init and null before it, so reading EditJackpotEnabled earlier throws.
    /// </summary>
    private PokerWindfallSettingsBean  bean;
    private decimal jackpot;
    private IMoneyFormat moneyFormat;
    /// <summary>
    /// The setting last passed to SetSettings; OnClickAdjustJackpot reads its Id, so the adjust
    /// command needs SetSettings to have run.
    /// </summary>
    private PokerWindfallSetting windfallSetting;
    private OperationType operationType;


    /// <summary>
    /// Creates the jackpot, bounty, payout table and recent-winners children.
    /// DealMakingAdditionalViewModel has a public setter instead and must be assigned before Init,
    /// SetDefault, SetSettings or Save, which all call it.
    /// </summary>
    public PrizeViewModel(
        IMessenger      messenger,
        PokerPayoutTableNavigationService pokerPayoutTableNavigationService,
        JackpotNavigationService    jackpotNavigationService,
        BountyJackpotService        bountyJackpotService,
        WindfallJackpotActionLogic  windfallJackpotActionLogic)
    {
        this.windfallJackpotActionLogic =   windfallJackpotActionLogic;
        JackpotAdditionalViewModel      =   new JackpotAdditionalViewModel(messenger, jackpotNavigationService);
        BountyJackpotAdditionalViewModel = new BountyJackpotAdditionalViewModel(messenger, bountyJackpotService);
        PayoutTablesViewModel           =   new PayoutTablesViewModel(messenger, pokerPayoutTableNavigationService);
        RecentWinnersAdditionalViewModel = new RecentWinnersAdditionalViewModel();

        AdjustJackpotCommand            = new DelegateCommand(OnClickAdjustJackpot);

        // Keeps MoneyFormat in step with the currency chosen elsewhere on the page.
        MessengerExtensions.Register<CurrencyChangedMessage>(messenger, this, OnCurrencyChanged);
    }

    public bool EditJackpotEnabled => bean.EditJackpotEnabled;
    /// <summary>
    /// The result does not come back as a return value: the logic raises OnSaved, which reaches
    /// OnAdjustJackpot with the loaded jackpot.
    /// </summary>
    private void OnClickAdjustJackpot()
    {
        windfallJackpotActionLogic.OnSaved += OnAdjustJackpot;
        windfallJackpotActionLogic.Call(windfallSetting.Id);
    }

    /// <summary>
    /// Sets Jackpot to the loaded jackpot's current amount, or to zero when isLoaded is false. When
    /// loaded, CurrentAmount is read with .Value, so it has to hold a value.
    /// </summary>
    private void OnAdjustJackpot(bool isLoaded, BLJackpotInfo jackpot)
    {
        var amount = default(decimal);
        if (isLoaded)
        {
            amount = jackpot.CurrentAmount!.Value;
        }

        Jackpot = amount;
    }

    public OperationType OperationType
    {
        get => operationType;
        set => SetPropertyValue(ref operationType, value, () => OperationType);
    }

    public decimal Jackpot
    {
        get => jackpot;
        set => SetPropertyValue(ref jackpot, value, () => Jackpot);
    }


    public DealMakingAdditionalViewModel DealMakingAdditionalViewModel { get; set; }
    public JackpotAdditionalViewModel JackpotAdditionalViewModel { get; }
    public BountyJackpotAdditionalViewModel BountyJackpotAdditionalViewModel { get; }
    public PayoutTablesViewModel PayoutTablesViewModel { get; }
    public RecentWinnersAdditionalViewModel RecentWinnersAdditionalViewModel { get; }
    
    public IMoneyFormat MoneyFormat
    {
        get => moneyFormat;
        private set => SetPropertyValue(ref moneyFormat, value, () => MoneyFormat);
    }

    public ICommand AdjustJackpotCommand { get; }

 
    /// <summary>
    /// Prepares a new setting: jackpot 0, the first available windfall payout table, and each
    /// option's default. For example, the recent-winners option becomes checked with 5.
    /// </summary>
    public void SetDefault()
    {
        Jackpot = decimal.Zero;

        PayoutTablesViewModel.SelectFirstAvailableWindfallPayoutTable();
        RecentWinnersAdditionalViewModel.SetDefault();
        DealMakingAdditionalViewModel.SetDefault();
    }

    /// <summary>
    /// Restricts the payout table panel to creating windfall tables and gives it the bean's payout
    /// structure types, then passes the bean to every child.
    /// </summary>
    public void Init(PokerWindfallSettingsBean bean)
    {
        this.bean = bean;

        PayoutTablesViewModel.SetCreatablePayoutTableType(CreatablePayoutTableType.Windfall);
        PayoutTablesViewModel.SetPayoutStructureTypes(bean.PayoutStructureTypes, bean.PayoutStructureTypesDictionary);

        DealMakingAdditionalViewModel.Init(bean);
        JackpotAdditionalViewModel.Init(bean);
        BountyJackpotAdditionalViewModel.Init(bean);
        RecentWinnersAdditionalViewModel.Init(bean);
    }

    /// <summary>
    /// Only the jackpot panel takes the list of jackpot entities.
    /// </summary>
    public void SetData(IReadOnlyList<BLEntityItem> jackpots)
    {
        JackpotAdditionalViewModel.SetData(jackpots);
    }

    /// <summary>
    /// The payout table is chosen by key through SelectedKey, and each option child decides its own
    /// check state from the setting.
    /// </summary>
    public void SetSettings(PokerWindfallSetting windfallSetting)
    {
        this.windfallSetting = windfallSetting;

        Jackpot = windfallSetting.JackpotAmount;

        JackpotAdditionalViewModel.SetSettings(windfallSetting);
        BountyJackpotAdditionalViewModel.SetSettings(windfallSetting);
        PayoutTablesViewModel.SelectedKey = windfallSetting.PayoutTableId;
        RecentWinnersAdditionalViewModel.SetSettings(windfallSetting);
        DealMakingAdditionalViewModel.SetSettings(windfallSetting);

    }

    /// <summary>
    /// Writes into the caller's object. PayoutTablesViewModel.SelectedItem must be non-null,
    /// because its Key is read directly. Option children then write or clear their fields; the
    /// recent-winners option, for example, writes its count when checked and null otherwise.
    /// </summary>
    public void Save(PokerWindfallSetting windfallSetting)
    {
        windfallSetting.JackpotAmount = Jackpot;
        windfallSetting.PayoutTableId = PayoutTablesViewModel.SelectedItem.Key;
 
        JackpotAdditionalViewModel.Save(windfallSetting);
        BountyJackpotAdditionalViewModel.Save(windfallSetting);
        RecentWinnersAdditionalViewModel.Save(windfallSetting);
        DealMakingAdditionalViewModel.Save(windfallSetting);
    }

    private void OnCurrencyChanged(CurrencyChangedMessage message)
    {
        MoneyFormat = message.MoneyFormat;
    }

    /// <summary>
    /// Makes the page and its children read-only, including the nested selection and jackpot view
    /// models inside the jackpot and bounty panels, which are set one by one.
    /// </summary>
    public void SetViewMode()
    {
        PayoutTablesViewModel.IsReadOnly = JackpotAdditionalViewModel.IsReadOnly = JackpotAdditionalViewModel.JackpotSingleSelectionViewModel.IsReadOnly = RecentWinnersAdditionalViewModel.IsReadOnly = DealMakingAdditionalViewModel.IsReadOnly = IsReadOnly = true;
        BountyJackpotAdditionalViewModel.IsReadOnly = BountyJackpotAdditionalViewModel.JackpotViewModel.IsReadOnly = true;
    }
}


/// <summary>
/// Checkable option for showing recent winners. Its count is stored in
/// ShowRecentWinnersMinMultiplier, where null means the option is off.
/// </summary>
internal class RecentWinnersAdditionalViewModel : WindfallOptionViewModel
{
    private int recentWinners;

    public RecentWinnersAdditionalViewModel() : 
        base(WindfallOptionType.RecentWinners)
    {

    }

    public int RecentWinners
    {
        get => recentWinners;
        set => SetPropertyValue(ref recentWinners, value, () => RecentWinners);
    }


    protected override WebDocPage DocPage => WebDocPages.DOCS_URL_CREATE_WINDFALL_ADDITIONAL_OPTIONS;


    public virtual void SetDefault()
    {
        RecentWinners   =   5;
        OptionChecked   =   true;
    }


    protected override void InitCheckedOption(PokerWindfallSetting windfallSetting)
    {
        // SetSettings calls this only when CalcCheckOption found a value, so GetValueOrDefault
        // returns the stored number.
        RecentWinners = windfallSetting.ShowRecentWinnersMinMultiplier.GetValueOrDefault();
    }


    protected override bool CalcCheckOption(PokerWindfallSetting windfallSetting) => 
        windfallSetting.ShowRecentWinnersMinMultiplier != null;


    /// <summary>
    /// Only exactly zero is rejected here. The base Validate runs property checks only while the
    /// option is checked.
    /// </summary>
    protected override IEnumerable<ValidationError> ValidateProperty(string propertyName)
    {
        if (propertyName == nameof(RecentWinners) && RecentWinners == 0)
        {
            yield return new ValidationError(Resources.VALUE_MUST_BE_POSITIVE, false);
        }
    }


    /// <summary>
    /// Save calls this when the option is checked.
    /// </summary>
    protected override void SaveInternal(PokerWindfallSetting windfallSetting)
    {
        windfallSetting.ShowRecentWinnersMinMultiplier = RecentWinners;
    }


    /// <summary>
    /// Clearing to null makes CalcCheckOption report the option as unchecked the next time the
    /// setting is loaded.
    /// </summary>
    protected override void Reset(PokerWindfallSetting windfallSetting)
    {
        windfallSetting.ShowRecentWinnersMinMultiplier = null;
    }
}
