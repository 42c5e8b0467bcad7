/*
 * Backs the drops info screen. SetDropsView copies a DropsView into bindable properties, derives
 * flags and counts from them, and builds the chart points and the history rows. SetContestSetting
 * must be called before the redistribute command runs, because RedistributeDrops sends the stored
 * setting id to the repository. After the user confirms a warning that states how many drops will
 * be spread and over what remaining time, the repository's result is loaded through LoadDropsView,
 * which refreshes every property via SetDropsView. Toggling IncludeMissedDrops recomputes the
 * redistribution count.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.TimeZone;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Common.Leaderboards;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using DevExpress.Mvvm;
using NodaTime;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Leaderboards.LeaderboardsList.DropsInfo.View {
  internal class DropsInfoViewModel : BaseViewModel {
    private readonly ContestRepository contestRepository;
    private readonly IFormatProvider formatProvider;
    /// <summary>
    /// Fixed for the life of the view model and combined with the drop counts in SetDropsView to
    /// set CanRedistribute.
    /// </summary>
    private readonly bool redistributeEnabled;

    public DropsInfoViewModel(
      ContestRepository contestRepository, 
      IFormatProvider formatProvider, 
      bool redistributeEnabled, 
      ContestTotalPaidFormatter contestTotalPaidFormatter
    ) {
      this.contestRepository = contestRepository;
      this.formatProvider = formatProvider;
      this.redistributeEnabled = redistributeEnabled;
      this.contestTotalPaidFormatter = contestTotalPaidFormatter;
      // The command runs RedistributeDrops, which asks the user to confirm before anything is sent
      // to the repository.
      RedistributeDropsCommand = new AsyncCommand(RedistributeDrops);
    }

    public AsyncCommand RedistributeDropsCommand { get; }

    public string ContestName {
      get => contestName;
      set => SetPropertyValue(ref contestName, value, nameof(ContestName));
    }

    public string ContestStatusName {
      get => contestStatusName;
      set => SetPropertyValue(ref contestStatusName, value, nameof(ContestStatusName));
    }

    public DateTime ContestStartDate {
      get => contestStartDate;
      set => SetPropertyValue(ref contestStartDate, value, nameof(ContestStartDate));
    }

    public DateTime ContestFinishDate {
      get => contestFinishDate;
      set => SetPropertyValue(ref contestFinishDate, value, nameof(ContestFinishDate));
    }

    public DateTime PeriodStartDate {
      get => periodStartDate;
      set => SetPropertyValue(ref periodStartDate, value, nameof(PeriodStartDate));
    }

    public DateTime PeriodFinishDate {
      get => periodFinishDate;
      set => SetPropertyValue(ref periodFinishDate, value, nameof(PeriodFinishDate));
    }

    public bool HasJackpot {
      get => hasJackpot;
      set => SetPropertyValue(ref hasJackpot, value, nameof(HasJackpot));
    }

    public string JackpotAmount {
      get => jackpotAmount;
      private set => SetPropertyValue(ref jackpotAmount, value, nameof(JackpotAmount));
    }

    public bool ContestIsActive {
      get => contestIsActive;
      set => SetPropertyValue(ref contestIsActive, value, nameof(ContestIsActive));
    }

    public bool JackpotIsActive {
      get => jackpotIsActive;
      set => SetPropertyValue(ref jackpotIsActive, value, nameof(JackpotIsActive));
    }

    public int LeftDrops {
      get => leftDrops;
      private set => SetPropertyValue(ref leftDrops, value, nameof(LeftDrops));
    }

    public int PaidDrops {
      get => paidDrops;
      private set => SetPropertyValue(ref paidDrops, value, nameof(PaidDrops));
    }

    public int MissedDrops {
      get => missedDrops;
      private set => SetPropertyValue(ref missedDrops, value, nameof(MissedDrops));
    }

    public bool HasLeftDrops {
      get => hasLeftDrops;
      set => SetPropertyValue(ref hasLeftDrops, value, nameof(HasLeftDrops));
    }

    public bool HasPaidDrops {
      get => hasPaidDrops;
      set => SetPropertyValue(ref hasPaidDrops, value, nameof(HasPaidDrops));
    }

    public bool HasMissedDrops {
      get => hasMissedDrops;
      set => SetPropertyValue(ref hasMissedDrops, value, nameof(HasMissedDrops));
    }

    public int SettingsDrops {
      get => settingsDrops;
      private set => SetPropertyValue(ref settingsDrops, value, nameof(SettingsDrops));
    }

    public bool DropsChanged {
      get => dropsChanged;
      set => SetPropertyValue(ref dropsChanged, value, nameof(DropsChanged));
    }

    public ObservableCollection<DropMomentViewModel> DropMoments {
      get => dropMoments;
      set => SetPropertyValue(ref dropMoments, value, nameof(DropMoments));
    }

    /// <summary>
    /// SetDropsView fills this from the contest time zone's clock when data arrives.
    /// </summary>
    public DateTime Now {
      get => now;
      set => SetPropertyValue(ref now, value, nameof(Now));
    }

    public TimeZoneItemViewModel TimeZoneViewModel {
      get => timeZoneViewModel;
      private set => SetPropertyValue(ref timeZoneViewModel, value, nameof(TimeZoneViewModel));
    }

    public bool CanRedistribute {
      get => canRedistribute;
      set => SetPropertyValue(ref canRedistribute, value, nameof(CanRedistribute));
    }

    public int DropsToRedistribute {
      get => dropsToRedistribute;
      set => SetPropertyValue(ref dropsToRedistribute, value, nameof(DropsToRedistribute));
    }

    public bool IncludeMissedDrops {
      get => includeMissedDrops;
      set {
        // The redistribution count is recomputed only when SetPropertyValue reports a change,
        // which keeps DropsToRedistribute in step with this flag.
        if (SetPropertyValue(ref includeMissedDrops, value, nameof(IncludeMissedDrops))) {
          OnIncludeMissedDropsChanged();
        }
      }
    }

    public ObservableCollection<DropHistoryViewModel> DropHistories {
      get => dropHistories;
      set => SetPropertyValue(ref dropHistories, value, nameof(DropHistories));
    }

    /// <summary>
    /// Order matters here. The counts are assigned before the Has flags, DropsChanged,
    /// CanRedistribute and GetDropsToRedistribute read them back, and TimeZoneViewModel is created
    /// before Now is read from it.
    /// </summary>
    public void SetDropsView(DropsView dropsView) {
      ContestName = dropsView.ContestName;
      ContestStatusName = dropsView.ContestStatusName;
      ContestStartDate = dropsView.ContestStart;
      ContestFinishDate = dropsView.ContestFinish;
      PeriodStartDate = dropsView.PeriodStart;
      PeriodFinishDate = dropsView.PeriodFinish;
      HasJackpot = dropsView.JackpotAmount.HasValue;
      // Without a jackpot, JackpotAmount keeps its current text and HasJackpot is false.
      if (dropsView.JackpotAmount.HasValue) {
        JackpotAmount = dropsView.JackpotAmount.Value.ToString(formatProvider);
      }
      ContestIsActive = dropsView.ContestStatus == ContestStatus.Active;
      JackpotIsActive = dropsView.ActiveJackpot;
      LeftDrops = dropsView.LeftDrops;
      PaidDrops = dropsView.PaidDrops;
      MissedDrops = dropsView.MissedDrops;
      HasLeftDrops = LeftDrops > 0;
      HasPaidDrops = PaidDrops > 0;
      HasMissedDrops = MissedDrops > 0;
      SettingsDrops = dropsView.SettingsDropsNumber;
      // Flags drops accounted for that differ from the settings number. Example: 3 left, 4 paid
      // and 1 missed against 10 in settings gives 8, which is not 10, so the flag is true.
      DropsChanged = LeftDrops + PaidDrops + MissedDrops != SettingsDrops;
      DropMoments = DropMomentViewModel.CreateMoments(dropsView);
      TimeZoneViewModel = new TimeZoneItemViewModel(dropsView.ContestSchedule.TimeZoneId);
      Now = TimeZoneViewModel.Now;
      // Redistribution is offered only when it is enabled and some configured drops are still
      // unpaid; with 10 in settings and 10 paid, it is false.
      CanRedistribute = redistributeEnabled && SettingsDrops > PaidDrops;
      DropsToRedistribute = GetDropsToRedistribute();
      // Paid entries are numbered 1, 2, 3 in history order and every other entry gets 0. The
      // lambda captures paidRowNumber and increments it while the ObservableCollection constructor
      // enumerates the Select once.
      var paidRowNumber = 1;
      DropHistories = new ObservableCollection<DropHistoryViewModel>(dropsView.History.Select(history => new DropHistoryViewModel(history, history.Status == DropStatus.Paid ? paidRowNumber++ : 0, contestTotalPaidFormatter)));
    }

    private void OnIncludeMissedDropsChanged() {
      DropsToRedistribute = GetDropsToRedistribute();
    }

    private int GetDropsToRedistribute() {
          // Counts the configured drops not yet paid and also subtracts missed drops unless
          // IncludeMissedDrops is set, never going below zero. Example: 10 in settings, 4 paid and
          // 3 missed give 3, or 6 with missed drops included; 5 in settings, 4 paid and 3 missed
          // give 0.
          return Math.Max(0, SettingsDrops - PaidDrops - (IncludeMissedDrops ? 0 : MissedDrops));
    }

    /// <summary>
    /// Stores the id that RedistributeDrops passes to the repository; nothing else in this class
    /// sets it.
    /// </summary>
    public void SetContestSetting(BLBaseGUID contestSettingId) {
      this.contestSettingId = contestSettingId;
    }

    /// <summary>
    /// Awaits a repository call and applies the first DropsView when the result is loaded. Logic
    /// errors are shown to the user. Exceptions, including one raised by First on an empty result,
    /// go to MessageHelper instead of being rethrown, so the command's task ends normally.
    /// </summary>
    private async Task LoadDropsView(Task<AsyncCallEventArgs> task) {
      try {
        var args = await task;
        if (args.IsLoaded) {
          var dropsView = args.Objects.Cast<DropsView>().First();
          SetDropsView(dropsView);
        }
        if (args.LogicErrors.Any()) {
          GUIUtils.ShowLogicErrorMessages(args.LogicErrors);
        }
      }
      catch (Exception e) {
        MessageHelper.ProcessError(e);
      }
    }

    private async Task RedistributeDrops() {
      var sbMessage = new StringBuilder();
      sbMessage.AppendLine($"All scheduled drops will be reset in '{ContestName}' contest.");
      sbMessage.AppendLine();
      // With nothing left to distribute, the message says so and the remaining period is not
      // computed.
      if (DropsToRedistribute > 0) {
        var formattedPeriod = FormatPeriod();
        sbMessage.Append($"{DropsToRedistribute} new drops will be distributed until the end of contest (for the next {formattedPeriod}).");
      }
      else {
        sbMessage.Append($"No new drops will be distributed because all drops are finished according to current settings of this contest.");
      }
      // Any result other than OK, such as Cancel, returns without contacting the repository.
      var dialogResult = MessageHelper.ShowWarningMessage(sbMessage.ToString(), MessageBoxButtons.OKCancel);
      if (dialogResult != DialogResult.OK) {
        return;
      }
      // The repository's result replaces the whole screen state through SetDropsView.
      await LoadDropsView(contestRepository.RedistributeCashDropMoments(contestSettingId, IncludeMissedDrops));
    }

    /// <summary>
    /// Describes the time from the contest clock's now until the contest finish in at most two
    /// units.
    /// </summary>
    private string FormatPeriod() {
      // The contest time zone clock is compared with a contest finish already shifted into the
      // contest time zone.
      var now = LocalDateTime.FromDateTime(TimeZoneViewModel.Now);
      var contestFinishLocal = LocalDateTime.FromDateTime(contestFinishDate);
      var period = Period.Between(now, contestFinishLocal);
      // Years are folded into months, so 1 year 2 months reads as "14 months".
      var months = period.Years * 12 + period.Months;
      var days = period.Days;
      var hours = period.Hours;
      var minutes = period.Minutes;

      var monthString = $"{months} months";
      var dayString = $"{days} days";
      var hourString = $"{hours} hours";
      var minuteString = $"{minutes} minutes";

      // Days are shown after months whenever days are positive. Hours follow days only when there
      // is exactly one day, and minutes follow hours only when there is exactly one hour. Example:
      // 1 day 5 hours gives "1 days, 5 hours", but 3 days 5 hours gives "3 days".
      if (months > 0) {
        return days <= 0 ? monthString : $"{monthString}, {dayString}";
      }

      if (days > 0) {
        return days >= 2 || hours <= 0 ? dayString : $"{dayString}, {hourString}";
      }

      if (hours > 0) {
        return hours >= 2 || minutes <= 0 ? hourString : $"{hourString}, {minuteString}";
      }

      // When months, days and hours are all zero or less, only the minute count is shown.
      return minuteString;
    }

    /// <summary>
    /// Backing fields for the bindable properties above; assign them through those properties so
    /// SetPropertyValue raises the change notices.
    /// </summary>
    private string contestName;
    private string contestStatusName;
    private DateTime contestStartDate;
    private DateTime contestFinishDate;
    private DateTime periodStartDate;
    private DateTime periodFinishDate;
    private bool hasJackpot;
    private string jackpotAmount;
    private bool contestIsActive;
    private bool jackpotIsActive;
    private int leftDrops;
    private int paidDrops;
    private int missedDrops;
    private bool hasLeftDrops;
    private bool hasPaidDrops;
    private bool hasMissedDrops;
    private int settingsDrops;
    private bool dropsChanged;
    private ObservableCollection<DropMomentViewModel> dropMoments;
    private DateTime now;
    private TimeZoneItemViewModel timeZoneViewModel;
    private bool canRedistribute;
    private int dropsToRedistribute;
    private bool includeMissedDrops;
    private ObservableCollection<DropHistoryViewModel> dropHistories;
    private readonly ContestTotalPaidFormatter contestTotalPaidFormatter;
    private BLBaseGUID contestSettingId;
  }
}
