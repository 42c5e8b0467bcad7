/*
 * Backs the settings form for a cash-drop contest. It holds the drop count, the raked-hands and
 * generated-rake thresholds, the close-after-last-drop flag and the chosen prize kind, and it
 * hands prize details to one of four prize view models kept in a dictionary. PrizeType and
 * IsDifferByStakes together pick, through SelectPrize, which of those is exposed as
 * PrizeViewModel. Init and SetDefault reach every prize view model, while SetParameters,
 * SetReadOnly and Save act only on the selected one, so SetParameters fixes the prize kind before
 * it loads prize data. Schedule messages from the messenger update the schedule length that
 * PrizeDropsNumber is validated against.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.CashDropV2.Prize;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.CashDropV2.Prize.Bonus.View;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.CashDropV2.Prize.Jackpot.View;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.CashDropV2.Prize.PrizePool.View;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.UacFilters;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.View.Parameters;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.View.Schedule;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Rules;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Items;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Validation;
using DevExpress.Mvvm;

#nullable disable
namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.CashDropV2.View;

internal class CashDropV2ViewModel :
  ContestParametersViewModel,
  IGamesFilterViewModelContainer,
  IPlayersFilterViewModelContainer
{
  /// <summary>
  /// Keyed by the type resolved in GetPrizeType: Jackpot and PrizePool have one entry each whatever
  /// the stakes flag is, while Bonuses has a separate by-stake entry.
  /// </summary>
  private readonly IDictionary<CashDropPrizeType, CashDropPrizeViewModel> prizeViewModels;
  /// <summary>
  /// Length of the contest's activity window as last reported by a schedule message; it stays zero
  /// until one arrives, and PrizeDropsNumber is validated against it.
  /// </summary>
  private TimeSpan schedulePeriod;
  /// <summary>
  /// PrizeDropsNumber as loaded by SetParameters, kept so IsPrizeDropNumberChanged can detect later
  /// edits.
  /// </summary>
  private int initialPrizeDropNumber;
  private int prizeDropsNumber;
  private bool isRakedHandsEnabled;
  private int rakedHands;
  private bool isGeneratedRakeEnabled;
  private Decimal generatedRake;
  private CashDropPrizeType prizeType;
  private bool isDifferByStakes;
  private CashDropPrizeViewModel prizeViewModel;
  private bool closeAfterLastDrop;

  public CashDropV2ViewModel(
    GamesFilterViewModel gamesFilterViewModel,
    AccessRuleSingleSelectionViewModel accessRulesViewModel,
    IMessenger messenger)
  {
    this.GamesFilterViewModel = gamesFilterViewModel;
    this.AccessRulesViewModel = accessRulesViewModel;
    // Both schedule message kinds recompute schedulePeriod and revalidate PrizeDropsNumber, so the
    // drop count is checked against whichever schedule form is in use.
    messenger.Register<ScheduleChangedMessage>(this, this.OnScheduleChanged);
    messenger.Register<OnlyOnceScheduleChangedMessage>(this, this.OnScheduleChanged);
    this.PrizeTypeList = new ObservableCollection<ItemViewModel<CashDropPrizeType>>()
    {
      new ItemViewModel<CashDropPrizeType>(CashDropPrizeType.Bonuses, "Bonuses", true, true),
      new ItemViewModel<CashDropPrizeType>(CashDropPrizeType.PrizePool, "Prize pool", true, true),
      new ItemViewModel<CashDropPrizeType>(CashDropPrizeType.Jackpot, "Jackpot", true, true)
    };
    this.prizeViewModels = new Dictionary<CashDropPrizeType, CashDropPrizeViewModel>()
    {
      {
        CashDropPrizeType.Bonuses,
        new CashDropBonusViewModel()
      },
      {
        CashDropPrizeType.BonusesDifferByStakes,
        new CashDropBonusByStakeViewModel()
      },
      {
        CashDropPrizeType.PrizePool,
        new CashDropPrizePoolViewModel()
      },
      {
        CashDropPrizeType.Jackpot,
        new CashDropJackpotViewModel()
      }
    };
    // Runs last because it indexes prizeViewModels; it sets the initial PrizeViewModel and the
    // games filter's null-item rule.
    this.SelectPrize();
  }

  public override bool RegistrationRequiredEnabled => false;

  public override WebDocPage DocLink => WebDocPages.DOCS_URL_CONTESTS_CASHDROP_V2_START;

  /// <summary>
  /// False right after SetParameters, because both values are copied from the same loaded number;
  /// SetDefault changes only PrizeDropsNumber.
  /// </summary>
  public bool IsPrizeDropNumberChanged => this.initialPrizeDropNumber != this.PrizeDropsNumber;

  public int PrizeDropsNumber
  {
    get => this.prizeDropsNumber;
    set => this.SetPropertyValue(ref this.prizeDropsNumber, value, nameof (PrizeDropsNumber));
  }

  public bool IsRakedHandsEnabled
  {
    get => this.isRakedHandsEnabled;
    set
    {
      // The RakedHands rule applies only while this flag is on, so a real change of the flag
      // revalidates RakedHands to add or clear its error.
      if (!this.SetPropertyValue(ref this.isRakedHandsEnabled, value, nameof (IsRakedHandsEnabled)))
        return;
      this.Validate("RakedHands");
    }
  }

  public int RakedHands
  {
    get => this.rakedHands;
    set => this.SetPropertyValue(ref this.rakedHands, value, nameof (RakedHands));
  }

  public bool IsGeneratedRakeEnabled
  {
    get => this.isGeneratedRakeEnabled;
    set
    {
      this.SetPropertyValue(ref this.isGeneratedRakeEnabled, value, nameof (IsGeneratedRakeEnabled));
    }
  }

  public Decimal GeneratedRake
  {
    get => this.generatedRake;
    set => this.SetPropertyValue(ref this.generatedRake, value, nameof (GeneratedRake));
  }

  public GamesFilterViewModel GamesFilterViewModel { get; }

  public AccessRuleSingleSelectionViewModel AccessRulesViewModel { get; }

  public ObservableCollection<ItemViewModel<CashDropPrizeType>> PrizeTypeList { get; }

  public CashDropPrizeType PrizeType
  {
    get => this.prizeType;
    set
    {
      // SelectPrize runs only when the value actually changes, so assigning the same type keeps
      // the current prize view model.
      if (!this.SetPropertyValue(ref this.prizeType, value, nameof (PrizeType)))
        return;
      this.OnPrizeTypeChanged();
    }
  }

  public bool IsDifferByStakes
  {
    get => this.isDifferByStakes;
    set
    {
      if (!this.SetPropertyValue(ref this.isDifferByStakes, value, nameof (IsDifferByStakes)))
        return;
      this.OnIsDifferByStakesChanged();
    }
  }

  public CashDropPrizeViewModel PrizeViewModel
  {
    get => this.prizeViewModel;
    set => this.SetPropertyValue(ref this.prizeViewModel, value, nameof (PrizeViewModel));
  }

  public bool CloseAfterLastDropChecked
  {
    get => this.closeAfterLastDrop;
    set
    {
      this.SetPropertyValue(ref this.closeAfterLastDrop, value, nameof (CloseAfterLastDropChecked));
    }
  }

  private void OnPrizeTypeChanged() => this.SelectPrize();

  private void OnIsDifferByStakesChanged() => this.SelectPrize();

  private void SelectPrize()
  {
    // Uses the games filter's own access-rule selector; an empty choice is allowed for every prize
    // kind except Jackpot.
    this.GamesFilterViewModel.AccessRulesViewModel.AllowNullItem = this.PrizeType != CashDropPrizeType.Jackpot;
    // The indexer throws if the resolved type is not one of the four keys; the stakes flag is then
    // copied into the chosen view model, which is how Jackpot and PrizePool view models learn
    // about stakes.
    this.PrizeViewModel = this.prizeViewModels[this.GetPrizeType()];
    this.PrizeViewModel.IsDifferByStakes = this.IsDifferByStakes;
  }

  private CashDropPrizeType GetPrizeType()
  {
    // Only Bonuses has a separate by-stakes view model: Bonuses with IsDifferByStakes true
    // resolves to BonusesDifferByStakes, while Jackpot with the flag on stays Jackpot.
    return this.PrizeType == CashDropPrizeType.Bonuses && this.IsDifferByStakes ? CashDropPrizeType.BonusesDifferByStakes : this.PrizeType;
  }

  private void SetPrizeType(CashDropPrizeType prizeType)
  {
    // Splits a stored combined type back into PrizeType and IsDifferByStakes. Each setter calls
    // SelectPrize only on a real change, so SelectPrize runs zero to two times; e.g. going from
    // Bonuses/false to BonusesDifferByStakes leaves PrizeType unchanged, and only the flag's
    // change selects CashDropBonusByStakeViewModel. If neither value changes, the current view
    // model already matches.
    switch (prizeType)
    {
      case CashDropPrizeType.Bonuses:
        this.PrizeType = CashDropPrizeType.Bonuses;
        this.IsDifferByStakes = false;
        break;
      case CashDropPrizeType.BonusesDifferByStakes:
        this.PrizeType = CashDropPrizeType.Bonuses;
        this.IsDifferByStakes = true;
        break;
      case CashDropPrizeType.Jackpot:
        this.PrizeType = CashDropPrizeType.Jackpot;
        this.IsDifferByStakes = false;
        break;
      case CashDropPrizeType.JackpotDifferByStakes:
        this.PrizeType = CashDropPrizeType.Jackpot;
        this.IsDifferByStakes = true;
        break;
      case CashDropPrizeType.PrizePool:
        this.PrizeType = CashDropPrizeType.PrizePool;
        this.IsDifferByStakes = false;
        break;
      case CashDropPrizeType.PrizePoolDifferByStakes:
        this.PrizeType = CashDropPrizeType.PrizePool;
        this.IsDifferByStakes = true;
        break;
      default:
        // Values outside these six raise an exception instead of leaving the previous selection in
        // place.
        throw new ArgumentOutOfRangeException(nameof (prizeType), prizeType, null);
    }
  }

  public override void Init(ContestSettingBean bean)
  {
    base.Init(bean);
    // Every prize view model is initialized, not only the selected one, so switching the prize
    // kind later shows a prepared view model.
    foreach (CashDropPrizeViewModel cashDropPrizeViewModel in this.prizeViewModels.Values)
      cashDropPrizeViewModel.Init(bean);
  }

  public override void SetDefault(ContestSettingBean bean)
  {
    base.SetDefault(bean);
    this.PrizeDropsNumber = 1;
    this.RakedHands = 1;
    // Defaults go to every prize view model for the same reason as in Init.
    foreach (CashDropPrizeViewModel cashDropPrizeViewModel in this.prizeViewModels.Values)
      cashDropPrizeViewModel.SetDefault(bean);
  }

  public override void SetParameters(ContestSettingParameters contestSettingParameters)
  {
    // The cast throws InvalidCastException if another parameters type is passed.
    CashDropV2ContestSettingParameters settingParameters = (CashDropV2ContestSettingParameters) contestSettingParameters;
    // Recorded before PrizeDropsNumber is set, so IsPrizeDropNumberChanged starts out false.
    this.initialPrizeDropNumber = settingParameters.PrizeDropsNumber;
    this.PrizeDropsNumber = settingParameters.PrizeDropsNumber;
    // A missing threshold loads as disabled with 0 in the field; Save turns a disabled threshold
    // back into null.
    this.IsRakedHandsEnabled = settingParameters.RakedHands.HasValue;
    this.RakedHands = settingParameters.RakedHands ?? 0;
    this.IsGeneratedRakeEnabled = settingParameters.GeneratedRake.HasValue;
    this.GeneratedRake = settingParameters.GeneratedRake?.Value ?? 0M;
    this.CloseAfterLastDropChecked = settingParameters.CloseAfterLastDrop;
    // Must come before SetPrize, because it selects PrizeViewModel from the stored type and the
    // prize settings must go into the matching view model.
    this.SetPrizeType(settingParameters.PrizeSettings.PrizeType);
    this.PrizeViewModel.SetPrize(settingParameters.PrizeSettings);
  }

  public override void SetReadOnly()
  {
    base.SetReadOnly();
    // Only the currently selected prize view model is made read-only.
    this.PrizeViewModel.SetReadOnly();
  }

  public override ContestSettingParameters Save()
  {
    CashDropV2ContestSettingParameters settingParameters = new CashDropV2ContestSettingParameters();
    settingParameters.PrizeDropsNumber = this.PrizeDropsNumber;
    settingParameters.RakedHands = this.IsRakedHandsEnabled ? this.RakedHands : null;
    settingParameters.GeneratedRake = this.IsGeneratedRakeEnabled ? new Money(this.GeneratedRake, null, false) : null;
    // Only the selected prize view model is saved; edits left in the others are not written.
    settingParameters.PrizeSettings = this.PrizeViewModel.Save();
    settingParameters.CloseAfterLastDrop = this.CloseAfterLastDropChecked;
    return settingParameters;
  }

  private void OnScheduleChanged(ScheduleChangedMessage message)
  {
    // Monthly uses a fixed 28 days and Yearly 365; a period not listed here keeps the previous
    // schedulePeriod, and PrizeDropsNumber is still revalidated.
    switch (message.Period)
    {
      case ContestSchedulePeriod.Daily:
        this.schedulePeriod = TimeSpan.FromDays(1.0);
        break;
      case ContestSchedulePeriod.Weekly:
        this.schedulePeriod = TimeSpan.FromDays(7.0);
        break;
      case ContestSchedulePeriod.Monthly:
        this.schedulePeriod = TimeSpan.FromDays(28.0);
        break;
      case ContestSchedulePeriod.Yearly:
        this.schedulePeriod = TimeSpan.FromDays(365.0);
        break;
      case ContestSchedulePeriod.Hourly:
        this.schedulePeriod = TimeSpan.FromHours(1.0);
        break;
    }
    this.Validate("PrizeDropsNumber");
  }

  private void OnScheduleChanged(OnlyOnceScheduleChangedMessage message)
  {
    // A finish date before the start gives a negative span, which fails the drop-count check for
    // any count.
    this.schedulePeriod = message.FinishDate - message.StartDate;
    this.Validate("PrizeDropsNumber");
  }

  protected override IEnumerable<ValidationError> ValidateProperty(string propertyName)
  {
    if (propertyName == "PrizeDropsNumber")
    {
      if (this.PrizeDropsNumber < 1)
        yield return new ValidationError("Value must be greater or equal to 1", false);
      // The period must be longer than one minute per drop: Hourly gives 60 minutes, so 59 drops
      // pass and 60 fail. While schedulePeriod is still zero, this error appears for any count of
      // zero or more.
      if (this.schedulePeriod <= TimeSpan.FromMinutes(this.PrizeDropsNumber))
        yield return new ValidationError("This number of drops cannot be distributed during the period of activity.\nPlease reduce the number of drops.", false);
    }
    // Checked only while raked hands are enabled, so a disabled field holding 0 is not an error.
    if (propertyName == "RakedHands" && this.IsRakedHandsEnabled && this.RakedHands < 1)
      yield return new ValidationError("Value must be greater or equal to 1", false);
  }
}
