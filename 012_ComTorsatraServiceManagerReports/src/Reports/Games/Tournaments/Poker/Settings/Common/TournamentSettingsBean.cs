/*
 * Holds the shared state for the poker tournament settings editor: callback delegates, feature
 * flags, the current operation and tournament type, and lookup dictionaries for the form's
 * choices. Option view models receive the bean through Load and read from it; the boost option,
 * for example, reads OperationType, IsSatellite and BoostTournamentFeatureEnabled. Values read
 * during Load take effect only if they are set before Load runs.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers.DictionaryService;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Games;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Common.Languages;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.CurrencyFilter;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.GameFilterItem;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.ChinesePoker.Settings.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.LevelsStructure;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Schedule;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Common
{
    /// <summary>
    /// A plain mutable holder with no validation; every property and delegate can be reassigned at
    /// any time.
    /// </summary>
    internal class TournamentSettingsBean
    {
        /// <summary>
        /// Declared as an event, so outside code can only subscribe or unsubscribe, and raising it
        /// goes through OnLevelStructureServerErrorOccured.
        /// </summary>
        public event Action<string> LevelStructureServerErrorOccured;
        /// <summary>
        /// Unlike the event above, these callbacks are public delegate fields. Assigning with =
        /// replaces any earlier handler, and any holder of the bean can invoke them. A field left
        /// null has to be checked, or invoked with ?., before use.
        /// </summary>
        public Action<PocketWallet, string> WalletChanged;
        public Action<GamesSingleSelector> OnWalletChanged;
        public Action<TournamentType> TournamentTypeChanged;
        public Action<TournamentType> LoadLevelStructures;
        public Action<DictionaryServiceResult<PokerLevelsStructureDictionaryItem>> OnLoadLevelStructures;
        public Action Save;
        public Action<bool> OnSave;
        /// <summary>
        /// Languages and DefaultLanguageCode are independent values; nothing here checks that the
        /// default is among Languages.
        /// </summary>
        public IReadOnlyList<Language> Languages { get; set; }
        public LanguageCode DefaultLanguageCode { get; set; }
        /// <summary>
        /// BoostViewModel allows the boost option for Edit and Clone. For any other value it allows
        /// boost only for a satellite whose setting has no Guid.
        /// </summary>
        public OperationType OperationType { get; set; }
        /// <summary>
        /// Each feature flag is an independent boolean that defaults to false; nothing here
        /// enforces combinations between them.
        /// </summary>
        public bool EnableKnockout { get; set; }

        /// <summary>
        /// BoostViewModel.Load passes this flag to Show, so the boost option is visible only when
        /// the flag is true at load time.
        /// </summary>
        public bool BoostTournamentFeatureEnabled { get; set; }

        public bool AccessRulesFeatureEnabled { get; set; }

        public bool TournamentMoneyFeatureEnabled { get; set; }

        public bool CompPointsFeatureEnabled { get; set; }

        public bool TicketsFeatureEnabled { get; set; }

        public bool EnableNotification { get; set; }

        public bool TimeBasedTournamentFeatureEnabled { get; set; }

        public bool DealMakingFeatureEnabled { get; set; }

        public bool MultyEntryTournamentsFeatureEnabled { get; set; }

        public bool ShootoutFeatureEnabled { get; set; }

        public bool TagsFeatureEnabled { get; set; }

        public bool BountyJackpotFeatureEnabled { get; set; }

        public BLSharedTypes SharedTypes { get; set; }
        public BLPasswordTypes PasswordTypes { get; set; }
        public BLTournamentResultNotificationType TournamentResultNotificationType { get; set; }
        public BLLateRegistrationType LateRegistrationType { get; set; }
        public BLPayoutStructureTypes PayoutStructureTypes { get; set; }
        public IDictionary<BLBaseGUID, string> PayoutStructureTypesDictionary { get; set; }
        public BLTournamentBreakType TournamentBreakTypes { get; set; }
        public BLExpressionsValidityCheck ExpressionsValidityCheck { get; set; }
        public BLTournamentBreakPeriod TournamentBreakPeriods { get; set; }
        public BLTournamentEntryType TournamentEntryType { get; set; }
        public BLKnockoutType KnockoutTypes { get; set; }
        public BLScheduleTypes ScheduleTypes { get; set; }
        public BLOnceSchedule OnceSchedule { get; set; }
        public BLHourlySchedule HourlySchedule { get; set; }
        public BLDailySchedule DailySchedule { get; set; }
        public BLWeeklySchedule WeeklySchedule { get; set; }
        public BLMonthlySchedule MonthlySchedule { get; set; }
        public IDictionary<BLBaseGUID, string> ChatAccessibility { get; set; }
        public IDictionary<BLBaseGUID, string> ResultNotificationType { get; set; }
        public IDictionary<BLBaseGUID, string> TournamentBreakPeriodsDictionary { get; set; }
        public IReadOnlyDictionary<TypeDayOfMonth, string> TypeDayOfMonths { get; set; }
        public IReadOnlyDictionary<BLBaseGUID, BLWalletType> Wallets { get; set; }
        public PocketWalletCategories PocketWalletCategories { get; set; }
        /// <summary>
        /// Nullable, so it can hold no value at all, and code reading it must handle null.
        /// </summary>
        public PocketType? SelectedPocketType { get; set; }
        public BLBaseGUID SelectedWalletId { get; set; }
        public IDictionary<int, string> WeekDays { get; set; }
        public IDictionary<int, string> Months { get; set; }
        public TourneyTypes TourneyType { get; set; }
        public TournamentType TournamentType { get; set; }
        public ICollection<TournamentType> AvailableTournamentTypes { get; set; }
        public IDictionary<BLBaseGUID, string> LateRegistrationTypes { get; set; }
        public IDictionary<int, int[]> PlayersFromTableDictionary { get; set; }
        public BLChatAccessibilities ChatAccessibilities { get; set; }
        public BLBaseGUID TournamentParticipationReminderTemplateId { get; set; }
        public IDictionary<string, BLBaseClubGame> Games { get; set; }
        /// <summary>
        /// BoostViewModel reads this flag. When it is true and the operation is neither Edit nor
        /// Clone, boost is allowed only if the current setting is null or has no Guid.
        /// </summary>
        public bool IsSatellite { get; set; }
        public string CompPointsShortName { get; set; }
        public BLTourneySettingsStatuses TournamentSettingStatuses { get; set; }
        public ChinesePokerGameParametersBean ChinesePokerGameParametersBean { get; set; }
        public string TournamentSettingStatus { get; set; }
        public ICollection<string> BlindPositionGameNames { get; set; }
        public IDictionary<BLBaseGUID, string> BlindPositionNames { get; set; }
        public BLBlindPosition BlindPositionTypes { get; set; }
        public BLClubGameTypes ClubGameTypes { get; set; }
        public BLPokerGameTypes PokerGameTypes { get; set; }
        public IReadOnlyCollection<string> TimeZoneIds { get; set; }
        /// <summary>
        /// These are two separate read-only flags, so general and schedule settings can be locked
        /// independently.
        /// </summary>
        public bool IsGeneralSettingsReadOnly { get; set; }
        public bool IsScheduleSettingsReadOnly { get; set; }
        public IReadOnlyDictionary<TournamentStatus, string> TournamentStatusNames { get; set; }
        public WebDocPageUrl WebDocPageUrl { get; set; }

        /// <summary>
        /// Raises LevelStructureServerErrorOccured with the error text; with no subscribers,
        /// ?.Invoke makes it a no-op.
        /// </summary>
        public void OnLevelStructureServerErrorOccured(string error)
        {
            LevelStructureServerErrorOccured?.Invoke(error);
        }

        public Reports.Common.OpenExplorerService OpenExplorerService { get; set; }
    }
}
