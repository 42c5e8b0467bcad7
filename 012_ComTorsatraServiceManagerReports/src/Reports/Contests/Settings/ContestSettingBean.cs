/*
 * Holds the shared state of the contest setting editor in one mutable object: the contest setting
 * being edited, lookup tables for schedules, statuses, contest groups, languages and wallets,
 * child beans, access rule view models and callback slots. Beyond one derived property the class
 * has no logic of its own. Whatever code creates it fills the properties and hooks the delegates,
 * and other parts read and raise them through the same instance. Most reference properties start
 * as null!, so they hold nothing until assigned, and reading one earlier yields null despite its
 * non-nullable type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Common.Languages;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Conditions;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Leaderboards.PaytableTemplates;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Rules;
using Com.Torsatra.ServiceManager.Reports.Registrators;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings
{
    internal class ContestSettingBean
    {
        /// <summary>
        /// These delegate fields and properties act as callbacks; each is nullable and this class
        /// never assigns them, so code raising one should use ?.Invoke or check for null first.
        /// </summary>
        public Action? OnWalletChanged;
        public Action<bool>? OnPaytableTemplatesLoaded { get; set; }
        public Action<bool>? OnLoad;
        public Action? Save;
        public Action<bool>? OnSave;
        public Action? OnCancel;

        public OperationType OperationType { get; set; }

        public LanguageCode DefaultLanguageCode { get; set; } = null!;
        public IReadOnlyList<Language> Languages { get; set; } = null!;

        public IReadOnlyDictionary<ContestSchedulePeriod, string> ScheduleTypes { get; set; } = null!;
        public IReadOnlyDictionary<ContestSchedulePeriod, string> PeriodsDictionary { get; set; } = null!;
        public IReadOnlyDictionary<string, IReadOnlyDictionary<ContestType, string>> ContestGroups { get; set; } = null!;
        public IReadOnlyDictionary<ContestSettingStatus, string> ContestStatusesDictionary { get; set; } = null!;
        public IReadOnlyList<FeatureKeys> AvailableFeatures { get; set; } = null!;

        public ContestSetting ContestSetting { get; set; } = null!;
        /// <summary>
        /// ContestType is nullable while ContestSetting is not, so code reading it must handle the
        /// unset case.
        /// </summary>
        public ContestType? ContestType { get; set; }
        public IDictionary<BLBaseGUID, ContestPaytableTemplate> PaytableTemplates { get; set; } = null!;

        public AccessRuleSingleSelectionViewModel TablesAccessRuleViewModel { get; set; } = null!;
        public AccessRuleSingleSelectionViewModel TablesRequiredAccessRuleViewModel { get; set; } = null!;
        public AccessRuleSingleSelectionViewModel TournamentsAccessRuleViewModel { get; set; } = null!;
        public AccessRuleSingleSelectionViewModel CasinoAccessRuleViewModel { get; set; } = null!;
        public AccessRuleSingleSelectionViewModel CashDropTablesAccessRuleViewModel { get; set; } = null!;
        public AccessRuleSingleSelectionViewModel PlayersAccessRuleViewModel { get; set; } = null!;
        public IReadOnlyList<string> GamesTypes { get; set; } = null!;
        public IReadOnlyDictionary<BLBaseGUID, string> CashTokenWalletNames { get; set; } = null!;

        /// <summary>
        /// Builds a new list from the keys of CashTokenWalletNames on every read, so the ids follow
        /// whatever dictionary is currently assigned. Each access allocates, so a loop should read
        /// it once. It throws a NullReferenceException if CashTokenWalletNames has not been set
        /// yet.
        /// </summary>
        public IReadOnlyList<BLBaseGUID> CashTokenWalletIds => CashTokenWalletNames.Keys.ToList();

        public IReadOnlyDictionary<BLBaseGUID, string> CashTokenWalletCurrencyCodes { get; set; } = null!;

        public IReadOnlyDictionary<BLBaseGUID, string> CurrencyWalletCodes { get; set; } = null!;
        public IReadOnlyDictionary<string, IReadOnlyList<BLWalletType>> CurrencyWallets { get; set; } = null!;
        public BLBaseGUID DefaultWalletId { get; set; } = null!;
        public BLCashDropPayoutDateType CashDropPayoutDateType { get; set; } = null!;

        public ContestEditorConfig ContestEditorConfig { get; set; } = null!;
        public BLClubGameTypes ClubGameTypes { get; set; } = null!;
        public ServerFormatProvider FormatProvider { get; set; } = null!;
        public IWalletFormatProvider WalletFormatProvider { get; set; } = null!;

        public MissionBasedContestBean MissionBasedContestBean { get; set; } = null!;
        public BonusSettingsBean InstantPrizeBonusSettingsBean { get; set; } = null!;
        public BonusSettingsBean MissionInstantPrizeBonusSettingsBean { get; set; } = null!;
        public BonusSettingsBean CashDropPrizeBonusSettingsBean { get; set; } = null!;
        public BonusSettingsBean CashDropPrizeByStakeBonusSettingsBean { get; set; } = null!;
        public ConditionsData ConditionsData { get; set; } = null!;
        public IReadOnlyDictionary<ShowInactiveContestsPeriodType, string> ShowContestPeriodTypes { get; set; } = null!;
        public IReadOnlyDictionary<BLBaseGUID, string> LotteryPokerCombination { get; set; } = null!;
        public IReadOnlyCollection<string> TimeZoneIds { get; set; } = null!;
        /// <summary>
        /// The only plain bool flag here; it starts false and this class never sets it, so it
        /// reflects only what other code writes.
        /// </summary>
        public bool IsPrizeDropNumberChanged { get; set; }
        public string ServerUrl { get; set; } = null!;
        public WebDocPageUrl WebDocPageUrl { get; set; } = null!;
    }
}
