/*
 * Holds named integer and string codes for the transport layer. TConstants bundles one object per
 * category, and each category class keeps its codes as public fields. A reader goes from a
 * TConstants instance to a category field, such as contentFormats, and then compares a stored code
 * with a member such as BANNER. No field has an initializer or a const modifier, so each value
 * keeps its default until some code assigns it, and anyone holding a reference can overwrite it.
 * The classes declare no methods and need no particular call order.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    //##################################################################################################################
    public class TConstants : TBaseTransportObject
    {
        /// <summary>
        /// Each field points to a category object and not to a number, so a lookup takes two steps,
        /// for example constants.contestStatuses.ACTIVE. The shown category types are classes, so a
        /// field that was never assigned is null. Reading a member through it, as in
        /// constants.contentFormats.BANNER, then throws NullReferenceException. Fields appear
        /// sorted by field name, so scan by name and not by meaning.
        /// </summary>
        public TAdminStatuses adminStatuses;
        public TAgentStatuses agentStatuses;
        public TAuditLogObjectType auditLogObjectType;
        public TAuditLogOperationCategory auditLogOperationCategory;
        public TAuditLogOperationTypes auditLogOperationTypes;
        public TAvatarStatuses avatarStatuses;
        public TAvatarType avatarType;
        public TAvatarsPackStatus avatarsPackStatus;
        public TBanErrors banErrors;
        public TBanStatuses banStatuses;
        public TBanTypes banTypes;
        public TBlackListTypes blackListTypes;
        public TBlindPositions blindPositions;
        public TBonusSettingTypes bonusSettingTypes;
        public TBotSettingsStatus botSettingsStatus;
        public TBotStrategyStatus botStrategyStatus;
        public TBotStrategyTypes botStrategyTypes;
        public TCampaignTypes campaignTypes;
        public TCaptchaResults captchaResults;
        public TCashDropPayoutDateType cashDropPayoutDateType;
        public TCashDropPrizeTypes cashDropPrizeTypes;
        public TCashoutStatus cashoutStatus;
        public TCasinoGameMathGui casinoGameMathGui;
        public TChatAccessibilities chatAccessibilities;
        /// <summary>
        /// One of the few fields here that is not a category object. It is a plain string, read
        /// directly from TConstants, and it stays null until assigned.
        /// </summary>
        public string chatHistoryHandStartedFormat;
        public TClanGameTemplateStatuses clanGameTemplateStatuses;
        public TClanJoiningRequestStatuses clanJoiningRequestStatuses;
        public TClanMemberRoles clanMemberRoles;
        public TClanMemberStatuses clanMemberStatuses;
        public TClanStatuses clanStatuses;
        public TClanTransferStatuses clanTransferStatuses;
        public TCompPointsExchangeType compPointsExchangeType;
        public TCompPointsStructureTypes compPointsStructureTypes;
        public TConditionObjectTypes conditionObjectTypes;
        public TConditionOperationsIds conditionOperationsIds;
        public TContentFormats contentFormats;
        public TContestRankStatus contestRankStatus;
        public TContestSchedulePeriods contestSchedulePeriods;
        public TContestSettingsStatuses contestSettingsStatuses;
        public TContestStatuses contestStatuses;
        public TContestTypes contestTypes;
        public TCpExchangeCounterPeriods cpExchangeCounterPeriods;
        /// <summary>
        /// A long, not a category object. Its unit is not stated anywhere in this code, so check
        /// every reader before changing how it is set or compared.
        /// </summary>
        public long currencyRetriverTaskPeriod;
        public TCustomFieldTypes customFieldTypes;
        public TCustomFields customFields;
        public TDataImportTypes dataImportTypes;
        public TDatePeriods datePeriods;
        public TDowngradeLevelRule downgradeLevelRule;
        public TDropStatuses dropStatuses;
        public TEmailTemplateTypes emailTemplateTypes;
        /// <summary>
        /// Unlike the integer categories, this points to an object that keeps one TValidityData per
        /// kind of input. Validation details are therefore reached in three steps, for example
        /// expressionsValidityCheck.login.
        /// </summary>
        public TExpressionsValidityCheck expressionsValidityCheck;
        public TFailedLoginActionTypes failedLoginActionTypes;
        public TGameAdjustmentType gameAdjustmentType;
        public TGameBonusStatuses gameBonusStatuses;
        public TGameCategory gameCategory;
        public TGameClientAppearanceGamesListType gameClientAppearanceGamesListType;
        public TGameClientAppearanceTypes gameClientAppearanceTypes;
        public TGameClientAppearanceGameType gameClientGameAppearanceType;
        /// <summary>
        /// The field name and the type name differ here: gameFilterCategory holds a
        /// TGameGroupCategories. Search by the type when tracing where the codes come from.
        /// </summary>
        public TGameGroupCategories gameFilterCategory;
        /// <summary>
        /// The field name and type differ here too: gameFilterItemOptions holds a
        /// TGamesConfigOptions, the category with ANTE_REQUIRED, CLAN_GAME and similar members.
        /// </summary>
        public TGamesConfigOptions gameFilterItemOptions;
        public TGameGroupTypes gameGroupTypes;
        public TGameMetaTypes gameMetaTypes;
        public TGameRestrictionPeriodType gameRestrictionPeriodType;
        public TGameRestrictionType gameRestrictionType;
        public TGameTypes gameTypes;
        public TGamesListsColoringType gamesListsColoringType;
        public TGeoIpProviderTypes geoIpProviderTypes;
        public THandHistoryActionType handHistoryActionType;
        public TInitiatorTypes initiatorTypes;
        public TInstantPrizePocket instantPrizePocket;
        public TIntegrationTypes integrationTypes;
        public TJackpotOwnerType jackpotOwnerType;
        public TJackpotStatus jackpotStatus;
        public TJackpotType jackpotType;
        public TKnockoutType knockoutType;
        public TLateRegistrationType lateRegistrationType;
        public TLevelExpirationType levelExpirationType;
        public TLevelsVisibility levelsVisibility;
        public TLoginTypes loginTypes;
        public TManualPaymentOperationProcessingStatuses manualPaymentOperationProcessingStatuses;
        public TMedalTypes medalTypes;
        public TMessageInternalLinkTypes messageInternalLinkTypes;
        public TMessageStatuses messageStatuses;
        public TMetricsDimensionTypes metricsDimensionTypes;
        /// <summary>
        /// The field is named missionType, but its type is TMissionTypeConstants, whose members are
        /// the mission kinds such as EARN_COMP_POINTS and PLAY_TOURNAMENTS.
        /// </summary>
        public TMissionTypeConstants missionType;
        public TNameRegistrationFields nameRegistrationFields;
        public TNewsStatuses newsStatuses;
        public TOfcFantasyTypes ofcFantasyTypes;
        public TOfcRoyaltyTypes ofcRoyaltyTypes;
        public TOfcScoringTypes ofcScoringTypes;
        public TOnlinePlayersSessionType onlinePlayersSessionType;
        public TP2PCampaignTypes p2PCampaignTypes;
        public TP2pExpirationDateReferenceType p2pExpirationDateReferenceType;
        public TPasswordStrength passwordStrength;
        public TPasswordTypes passwordTypes;
        public TPaymentMeanStatus paymentMeanStatus;
        public TPaymentMeansPropertyCategory paymentMeansPropertyCategory;
        public TPaymentMeansPropertyTypes paymentMeansPropertyTypes;
        public TPaymentOperationStatuses paymentOperationStatuses;
        public TPaymentSystemPropertyTypes paymentSystemPropertyTypes;
        public TPaymentSystems paymentSystems;
        /// <summary>
        /// The field name is singular (payoutStructureType) while the type is plural
        /// (TPayoutStructureTypes). Spell it exactly, because C# names are case and letter exact.
        /// </summary>
        public TPayoutStructureTypes payoutStructureType;
        public TPayoutTicketTypes payoutTicketTypes;
        public TPlayTournamentsMissionPlayerMust playTournamentsMissionPlayerMust;
        public TPlayerAttributeImportance playerAttributeImportance;
        /// <summary>
        /// The field name is plural (playerAttributeTypes) while the type is singular
        /// (TPlayerAttributeType).
        /// </summary>
        public TPlayerAttributeType playerAttributeTypes;
        public TPlayerAttributeValueImportance playerAttributeValueImportance;
        public TPlayerGroupStatus playerGroupStatus;
        public TPlayerGroupUsageType playerGroupUsageType;
        /// <summary>
        /// The field playerHandAttribute holds the plural type TPlayerHandAttributeTypes. Its
        /// sibling playerHandAttributeGroup holds TPlayerHandAttributeGroup.
        /// </summary>
        public TPlayerHandAttributeTypes playerHandAttribute;
        public TPlayerHandAttributeGroup playerHandAttributeGroup;
        public TPlayerLevelChangeStatuses playerLevelChangeStatuses;
        public TPlayerMetricsTypes playerMetricsTypes;
        public TPlayerNotificationType playerNotificationType;
        public TPlayerSexTypes playerSexTypes;
        public TPlayerStatsSettingsStatus playerStatsSettingsStatus;
        public TPlayerStatus playerStatus;
        public TPokerGameTypes pokerGameTypes;
        public TPokerTableAttributeGroups pokerTableAttributeGroups;
        public TPokerTableAttributes pokerTableAttributes;
        public TPrepaidCardStatuses prepaidCardStatuses;
        public TPrepaidCardsEmissionPaymentType prepaidCardsEmissionPaymentType;
        public TPriceTypes priceTypes;
        public TPrizesDistributionRules prizesDistributionRules;
        public TProductStatuses productStatuses;
        public TProductTypes productTypes;
        public TPromoBonusHistoryType promoBonusHistoryType;
        public TPromoBonusStatuses promoBonusStatuses;
        public TPromoCodeAliasStatus promoCodeAliasStatus;
        public TPromoTypes promoTypes;
        public TPromoUsageStatuses promoUsageStatuses;
        public TPromoWalletPocketType promoWalletPocketType;
        public TPromocodeStatus promocodeStatus;
        public TPromocodeUsageType promocodeUsageType;
        public TPromotionDeferredPayment promotionDeferredPayment;
        public TPromotionPayoutDetailsType promotionPayoutDetailsType;
        public TPromotionPriorities promotionPriorities;
        public TPromotionRecurrence promotionRecurrence;
        public TPromotionStatuses promotionStatuses;
        public TPromotionalCodeUsagePeriodUnits promotionalCodeUsagePeriodUnits;
        public TQueryFilterType queryFilterType;
        public TQuickSeatBlockField quickSeatBlockField;
        public TQuickSeatBlockStatus quickSeatBlockStatus;
        public TQuickSeatBlockType quickSeatBlockType;
        public TRandomPrizeAutomaticActionPeriods randomPrizeAutomaticActionPeriods;
        public TRandomPrizeAutomaticActions randomPrizeAutomaticActions;
        public TReferredStatusType referredStatusType;
        public TRegistrationFieldStatus registrationFieldStatus;
        public TRegistrationInfoGroupTypes registrationInfoGroupTypes;
        public TRemoteGameSessionStatus remoteGameSessionStatus;
        public TRemoteGameType remoteGameType;
        public TRemoteHistoryActivityCategory remoteHistoryActivityCategory;
        public TRemoteHistoryActivityStatus remoteHistoryActivityStatus;
        public TRequestedReportStatuses requestedReportStatuses;
        public TRequestedReportTypes requestedReportTypes;
        public TRummyTypes rummyTypes;
        /// <summary>
        /// The field is named scheduleType, but its type is TPlayerNotificationScheduleType. It
        /// sorts here by field name and not next to playerNotificationType.
        /// </summary>
        public TPlayerNotificationScheduleType scheduleType;
        public TScheduledTournamentType scheduledTournamentType;
        /// <summary>
        /// The field name is plural (sessionClientCategories) while the type is singular
        /// (TSessionClientCategory). The next field, sessionClientTypes, matches its own type name.
        /// </summary>
        public TSessionClientCategory sessionClientCategories;
        public TSessionClientTypes sessionClientTypes;
        public TShareTypes shareTypes;
        public TShowInactiveContestsPeriod showInactiveContestsPeriod;
        public TSlotMachineAvailabilityTypes slotMachineAvailabilityTypes;
        public TSlotMachineStatus slotMachineStatus;
        public TStoredFileStatus storedFileStatus;
        public TStoredFileType storedFileType;
        public TSuspicions suspicions;
        public TTamperTokenStatuses tamperTokenStatuses;
        public TTextSourceType textSourceType;
        public TTicketAutoUsagePolicy ticketAutoUsagePolicy;
        public TTicketStatuses ticketStatuses;
        public TTicketType ticketType;
        public TTicketUnregPolicy ticketUnregPolicy;
        public TTopPlayersFilterType topPlayersFilterType;
        public TTournamentAttributeGroups tournamentAttributeGroups;
        public TTournamentAttributes tournamentAttributes;
        public TTournamentBreakPeriod tournamentBreakPeriod;
        public TTournamentBreakType tournamentBreakType;
        public TTournamentEntryType tournamentEntryType;
        public TTournamentOpponentSuspicions tournamentOpponentSuspicions;
        public TTournamentPlayerStatus tournamentPlayerStatus;
        public TTournamentPrizePoolUsages tournamentPrizePoolUsages;
        public TTournamentRegistrationTypes tournamentRegistrationTypes;
        public TTournamentResultNotificationType tournamentResultNotificationType;
        public TTournamentScheduleType tournamentScheduleType;
        public TTournamentStatuses tournamentStatuses;
        public TTourneySeriesStatuses tourneySeriesStatuses;
        public TTourneySettingsStatuses tourneySettingsStatuses;
        public TTourneyTablesType tourneyTablesType;
        public TTourneyTypes tourneyTypes;
        public TTransactionOperations transactionOperations;
        public TTransferDirectionTypes transferDirectionTypes;
        public TTransferStatuses transferStatuses;
        public TUnbanErrors unbanErrors;
        public TUsedGameParameters usedGameParameters;
        public TUserAccessAreas userAccessAreas;
        public TUserAccessRuleStatuses userAccessRuleStatuses;
        /// <summary>
        /// Holds a single TGuid value rather than a category of codes, so it is read directly from
        /// TConstants and not through a nested member.
        /// </summary>
        public TGuid userPermissionsDisabled;
        public TUserTypes userTypes;
        public TWalletPocket walletPocket;
        public TWebmasterStatuses webmasterStatuses;
    }
    //##################################################################################################################
    public class TContentFormats : TBaseTransportObject
    {
        /// <summary>
        /// Content format codes. Every category below stores its codes as plain int and not as an
        /// enum, so the compiler accepts any integer where a format is expected. A stored 99 stays
        /// 99 even if no member equals it. These are fields and not constants, so they cannot serve
        /// as case labels in a switch, and callers compare them with == instead.
        /// </summary>
        public int BANNER;
        public int ICON_TEXT;
        public int ORIENTED_BANNER;
        public int SHORT_FULL_TEXT;
        public int TEXT;
    }
    //##################################################################################################################
    public class TContestRankStatus : TBaseTransportObject
    {
        /// <summary>
        /// Rank payment states. Until assigned, EXCLUDED, PAID and UNPAID all read 0, so a rank
        /// compared against PAID would also match EXCLUDED and UNPAID. Distinct values must be set
        /// before any comparison means anything.
        /// </summary>
        public int EXCLUDED;
        public int PAID;
        public int UNPAID;
    }
    //##################################################################################################################
    public class TContestSchedulePeriods : TBaseTransportObject
    {
        /// <summary>
        /// Schedule periods, listed alphabetically and not by length: DAILY, HOURLY, MONTHLY, ONCE,
        /// WEEKLY, YEARLY. Declaration order tells nothing about which period is shorter, and only
        /// the assigned numbers can be compared.
        /// </summary>
        public int DAILY;
        public int HOURLY;
        public int MONTHLY;
        public int ONCE;
        public int WEEKLY;
        public int YEARLY;
    }
    //##################################################################################################################
    public class TContestSettingsStatuses : TBaseTransportObject
    {
        /// <summary>
        /// A two-state switch. A stored value equal to neither DISABLED nor ENABLED still fits the
        /// int, so code that tests only for ENABLED treats any other number as not enabled.
        /// </summary>
        public int DISABLED;
        public int ENABLED;
    }
    //##################################################################################################################
    public class TContestStatuses : TBaseTransportObject
    {
        /// <summary>
        /// Contest lifecycle states. The names suggest a sequence from ACTIVE to READY_TO_PAY,
        /// PAYING and COMPLETED, but nothing here enforces any order or transition. That belongs to
        /// the code storing the status.
        /// </summary>
        public int ACTIVE;
        public int COMPLETED;
        public int DEACTIVATING;
        public int PAYING;
        public int READY_TO_PAY;
    }
    //##################################################################################################################
    public class TContestTypes : TBaseTransportObject
    {
        /// <summary>
        /// Contest kinds, kept as integers. CASH_DROP and CASH_DROP_V2 are separate members and
        /// need not share a value, so a check against CASH_DROP alone does not match CASH_DROP_V2.
        /// </summary>
        public int CASH_DROP;
        public int CASH_DROP_V2;
        public int CSB;
        public int HCL;
        public int HHB;
        public int LOTTERY;
        public int MB;
        public int PSB;
        public int SCL;
        public int TB;
        public int TLT;
    }
    //##################################################################################################################
    public class TCpExchangeCounterPeriods : TBaseTransportObject
    {
        /// <summary>
        /// Counter periods in lower-case names. C# is case sensitive, so
        /// TCpExchangeCounterPeriods.daily is a different identifier from
        /// TContestSchedulePeriods.DAILY, and their values are unrelated.
        /// </summary>
        public int daily;
        public int hourly;
        public int monthly;
        public int weekly;
    }
    //##################################################################################################################
    public class TDatePeriods : TBaseTransportObject
    {
        /// <summary>
        /// Date periods. monthOf31Days and monthly are separate members and may carry different
        /// codes, so test for the exact member a caller expects. era sits alongside the time units
        /// as one more code.
        /// </summary>
        public int daily;
        public int era;
        public int hourly;
        public int minutely;
        public int monthOf31Days;
        public int monthly;
        public int quarterly;
        public int weekly;
        public int yearly;
    }
    //##################################################################################################################
    public class TDowngradeLevelRule : TBaseTransportObject
    {
        /// <summary>
        /// Rules for downgrading a level. Three targets are named, and a stored value matching none
        /// of them reaches the reader unchanged, because int allows any number.
        /// </summary>
        public int TO_DEFAULT_LEVEL;
        public int TO_OBTAINED_LEVEL;
        public int TO_PREVIOUS_LEVEL;
    }
    //##################################################################################################################
    public class TDropStatuses : TBaseTransportObject
    {
        /// <summary>
        /// Drop outcome codes in lower case: left, missed and paid. They are independent of
        /// TContestRankStatus.PAID, even though the words overlap.
        /// </summary>
        public int left;
        public int missed;
        public int paid;
    }
    //##################################################################################################################
    public class TEmailTemplateTypes : TBaseTransportObject
    {
        /// <summary>
        /// Email template kinds, 17 members. Names grouped by recipient, such as AGENT_, PLAYER_
        /// and WEBMASTER_, sort together only because they share a prefix, and the numbering is
        /// whatever is assigned.
        /// </summary>
        public int AGENT_AUTO_PAYMENT;
        public int AGENT_DEPOSIT_APPROVED;
        public int AGENT_DEPOSIT_FAILED;
        public int AGENT_FRAUD_PLAYER;
        public int CONTACT_US_COMMENT;
        public int MASS_PLAYER;
        public int MASS_WEBMASTER;
        public int NOTIFICATION_ADMIN;
        public int NOTIFICATION_AGENT;
        public int NOTIFICATION_PLAYER;
        public int NOTIFICATION_WEBMASTER;
        public int PLAYER_DEPOSIT_APPROVED;
        public int PLAYER_DEPOSIT_FAILED;
        public int PLAYER_GROUPS;
        public int TOURNAMENT_RESULT_NOTIFICATION;
        public int WEBMASTER_AUTO_PAYMENT;
        public int WEBMASTER_FRAUD_PLAYER;
    }
    //##################################################################################################################
    public class TExpressionsValidityCheck : TBaseTransportObject
    {
        /// <summary>
        /// One validity entry per kind of input, from address to zipcode. These fields are
        /// reference-typed members of a class, so a reader picks the entry matching the input, for
        /// example cardNumber for a card field, and any entry never assigned keeps its type's
        /// default.
        /// </summary>
        public TValidityData address;
        public TValidityData cardHolderName;
        public TValidityData cardNumber;
        public TValidityData city;
        public TValidityData currency;
        public TValidityData currencyAdj;
        public TValidityData login;
        public TValidityData longInt;
        public TValidityData longString;
        public TValidityData machineName;
        public TValidityData memo;
        public TValidityData name;
        public TValidityData nickName;
        public TValidityData password;
        public TValidityData percent;
        public TValidityData personSocialSecurityNumber;
        public TValidityData phone;
        public TValidityData state;
        public TValidityData url;
        public TValidityData zipcode;
    }
    //##################################################################################################################
    public class TFailedLoginActionTypes : TBaseTransportObject
    {
        /// <summary>
        /// Actions taken after failed logins. none is a real member with its own value, not an
        /// absent field, so code checking for no action must compare with none.
        /// </summary>
        public int changePassword;
        public int declineLogin;
        public int lockUser;
        public int none;
    }
    //##################################################################################################################
    public class TGameAdjustmentType : TBaseTransportObject
    {
        /// <summary>
        /// Adjustment kinds for game banks and jackpots. Six of the seven members start with
        /// JACKPOT_, while BANK stands alone.
        /// </summary>
        public int BANK;
        public int JACKPOT_ADJUSTMENT;
        public int JACKPOT_DEVIATION_ODDS;
        public int JACKPOT_FEE;
        public int JACKPOT_INITIAL_RESTORE;
        public int JACKPOT_SETTINGS_CHANGE;
        public int JACKPOT_WINNINGS;
    }
    //##################################################################################################################
    public class TGameBonusStatuses : TBaseTransportObject
    {
        /// <summary>
        /// Game bonus statuses. Several of them, such as DELETED, EXPIRED, FRAUD and UTILIZED,
        /// share the word sense of ending, but only equality with the exact member identifies which
        /// one applies.
        /// </summary>
        public int ACTIVE;
        public int DELETED;
        public int EXCHANGED;
        public int EXPIRED;
        public int FRAUD;
        public int RELEASED;
        public int UTILIZED;
    }
    //##################################################################################################################
    public class TGameCategory
    {
        /// <summary>
        /// Unlike its neighbours, this class does not derive from TBaseTransportObject, so it
        /// cannot be passed or stored where a TBaseTransportObject is required. Its members use
        /// camelCase, for example sitNGo.
        /// </summary>
        public int casino;
        public int liveTournament;
        public int regularTournament;
        public int sitNGo;
        public int tableGame;
    }
    //##################################################################################################################
    public class TGameClientAppearanceGameType : TBaseTransportObject
    {
        /// <summary>
        /// Appearance game types for the client. REMOTE here is separate from the remote member of
        /// TGameMetaTypes, despite the matching word.
        /// </summary>
        public int CASINO;
        public int EXTERNAL;
        public int REMOTE;
    }
    //##################################################################################################################
    public class TGameClientAppearanceGamesListType : TBaseTransportObject
    {
        /// <summary>
        /// Where a games list appears in the client. There are two members and no fallback, so any
        /// other stored number fits neither.
        /// </summary>
        public int LOBBY_TAB;
        public int TABLE_BANNERS;
    }
    //##################################################################################################################
    public class TGameClientAppearanceTypes : TBaseTransportObject
    {
        /// <summary>
        /// Client platforms: DESKTOP and MOBILE. As in every category, both read 0 until assigned,
        /// which makes them indistinguishable before setup.
        /// </summary>
        public int DESKTOP;
        public int MOBILE;
    }
    //##################################################################################################################
    public class TGameGroupCategories : TBaseTransportObject
    {
        /// <summary>
        /// Game group categories, 18 members. TConstants exposes it under the name
        /// gameFilterCategory, not gameGroupCategories.
        /// </summary>
        public int CASINO_CARD_GAMES;
        public int CASINO_SLOTS;
        public int CASINO_TABLE_GAMES;
        public int CASINO_VIDEO_POKERS;
        public int CHINESE_POKER;
        public int DANISH_COMPUGAME_SLOTS;
        public int DANISH_DAE_SLOTS;
        public int DANISH_GOLDJACKPOT;
        public int DANISH_HYBRID_SLOTS;
        public int MIXED_POKER;
        public int OTHER;
        public int POKER_DRAW;
        public int POKER_HOLDEM;
        public int POKER_INDIAN;
        public int POKER_OTHER;
        public int POKER_STUD;
        public int POKER_TURKISH;
        public int RUMMY;
    }
    //##################################################################################################################
    public class TGameGroupTypes : TBaseTransportObject
    {
        /// <summary>
        /// Game group kinds in snake_case, for example poker_sit_and_go. Spellings must match
        /// exactly, and they differ from TOnlinePlayersSessionType.POKER_SITNGO.
        /// </summary>
        public int casino_games;
        public int chinese_poker_games;
        public int chinese_poker_sit_and_go;
        public int chinese_poker_tournaments;
        public int chinese_windfall;
        public int poker_games;
        public int poker_live_tournaments;
        public int poker_sit_and_go;
        public int poker_tournaments;
        public int poker_windfall;
        public int remote_casino;
        public int remote_clubs;
        public int rummy_games;
    }
    //##################################################################################################################
    public class TGameMetaTypes : TBaseTransportObject
    {
        /// <summary>
        /// Broad game families in camelCase, for example chinesePoker. Several TGameGroupTypes
        /// members share these words, but the two categories carry separate values.
        /// </summary>
        public int casino;
        public int chinesePoker;
        public int poker;
        public int remote;
        public int rummy;
    }
    //##################################################################################################################
    public class TGameRestrictionPeriodType : TBaseTransportObject
    {
        /// <summary>
        /// Restriction periods. none is one of the four codes, so a restriction without a period is
        /// still stored as a number and compared with none.
        /// </summary>
        public int daily;
        public int monthly;
        public int none;
        public int weekly;
    }
    //##################################################################################################################
    public class TGameRestrictionType : TBaseTransportObject
    {
        /// <summary>
        /// Kinds of player game restriction. SELF_EXCLUSION and SELF_EXCLUSION_ROFUS are separate
        /// members, and REMOTE_SYSTEM_SELF_EXCLUSION is a third, so a check for one does not cover
        /// the others.
        /// </summary>
        public int DEPOSIT_LIMIT;
        public int ESTIMATED_MONTHLY_SPEND;
        public int GAME_TIME_LIMIT;
        public int LIMITS_ON_POKER_SESSIONS;
        public int POKER_BUY_IN_LIMIT;
        public int POKER_LOSS_LIMIT;
        public int REMOTE_SYSTEM_LOSS_LIMIT;
        public int REMOTE_SYSTEM_SELF_EXCLUSION;
        public int SELF_EXCLUSION;
        public int SELF_EXCLUSION_ROFUS;
        public int TIME_REMINDER;
    }
    //##################################################################################################################
    public class TGameTypes : TBaseTransportObject
    {
        /// <summary>
        /// Individual game types, 61 members, sorted by name. Poker variants and named titles sit
        /// side by side, so the family of a type cannot be read from its position.
        /// </summary>
        public int ALLANCAPONE;
        public int AMERICANA;
        public int APACHE;
        public int BADASS;
        public int BADUGI;
        public int BAKERSTREET;
        public int BANDIT;
        public int BLACK_KNIGHT;
        public int CHEYENNE;
        public int CREEPY_GRAVEYARD;
        public int DRAW5CARD;
        public int EXTREME;
        public int FIRST_CLASS;
        public int GLADIATOR;
        public int HEROES;
        public int HIGHWAY_2015;
        public int HOLDEM_BLACKJACK;
        public int HOT_STUFF;
        public int HUT_LI_HUT;
        public int LUCKY_SCRAPE;
        public int MAGIC_NIGHT;
        public int MASTOURA;
        public int MEXICAN_2;
        public int MIDNIGHT_MADNESS;
        public int MIXED;
        public int MOUNTEVEREST;
        public int ODYSSEY_CRUISES;
        public int OFC_PINEAPPLE;
        public int OFC_PINEAPPLE_OH;
        public int OLFERT_CLASSIC;
        public int OMAHA;
        public int OMAHA5CARD;
        public int OMAHA5CARD_HIGH_LOW;
        public int OMAHA6CARD;
        public int OMAHA6CARD_HIGH_LOW;
        public int OMAHA6PLUS;
        public int OMAHA7CARD;
        public int OMAHA7CARD_HIGH_LOW;
        public int OMAHA_HIGH_LOW;
        public int ORIENTEN_2;
        public int ORIENT_EXPRESS;
        public int POKER32CARD;
        public int POKER3X4;
        public int RAZZ;
        public int RED_BARON;
        public int REVERSE_HOLDEM;
        public int ROBOTS;
        public int ROCK_STAR;
        public int SEKA;
        public int STAR_FIGHTER;
        public int STUD7CARD;
        public int STUD7CARD_HIGH_LOW;
        public int TEEN_PATTI;
        public int TEXAS_6PLUS;
        public int TEXAS_HOLDEM;
        public int THORSHAMMER;
        public int TORNADO;
        public int TRIPLE_DRAW2TO7;
        public int TURKISH;
        public int VIRGINIACITY;
        public int VIRGINIA_2;
    }
    //##################################################################################################################
    public class TGamesConfigOptions : TBaseTransportObject
    {
        /// <summary>
        /// Option codes for game configuration, reached through TConstants.gameFilterItemOptions.
        /// Each option has its own member, so related names such as SPH_NEW_MATH and SPH_NEW_MATH_2
        /// are still distinct codes.
        /// </summary>
        public int ANTE_REQUIRED;
        public int CLAN_GAME;
        public int FUGA_SETTINGS;
        public int GOLDJACKPOT;
        public int MACHINE_LOBBY;
        public int ROOM_LOBBY;
        public int SPH_LIMITED;
        public int SPH_NEW_MATH;
        public int SPH_NEW_MATH_2;
        public int WEIGHT_FREE;
    }
    //##################################################################################################################
    public class TGamesListsColoringType : TBaseTransportObject
    {
        /// <summary>
        /// Two colouring modes for games lists. They are integers, so a caller holding any other
        /// number has no matching member.
        /// </summary>
        public int colorEntireRow;
        public int colorNameColumnOnly;
    }
    //##################################################################################################################
    public class TGeoIpProviderTypes : TBaseTransportObject
    {
        /// <summary>
        /// GeoIP provider choices. none is an explicit code, not the absence of a provider field.
        /// </summary>
        public int geoLiteCity;
        public int none;
    }
    //##################################################################################################################
    public class THandHistoryActionType : TBaseTransportObject
    {
        /// <summary>
        /// Hand history action codes, 33 members, covering poker, draw and card-game moves such as
        /// HIT, STAND and DRAW_FROM_STOCK. Matching is by exact equality, so FOLD and
        /// FOLD_NEXT_ROUND, or DOUBLE_BET and BET, never match each other.
        /// </summary>
        public int ALL_IN_DP;
        public int ANTE;
        public int AUTO_OPEN;
        public int BET;
        public int BIG_BLIND;
        public int BOMB_POT_ANTE;
        public int BRING_IN;
        public int CALL;
        public int CHANGE_CARDS;
        public int CHECK;
        public int DOUBLE_BET;
        public int DOUBLE_RAISE;
        public int DRAW_FROM_DISCARD;
        public int DRAW_FROM_STOCK;
        public int FAST_FOLD;
        public int FOLD;
        public int FOLD_NEXT_ROUND;
        public int HIT;
        public int MISSED;
        public int OPEN;
        public int PAROLE;
        public int PASS;
        public int POST_OVER_BLIND;
        public int POST_RESTRADDLE;
        public int POST_STRADDLE;
        public int RAISE;
        public int SIT_OUT;
        public int SKIP_RESTRADDLE;
        public int SKIP_STRADDLE;
        public int SMALL_BLIND;
        public int STAND;
        public int STAND_PAT;
        public int UNCALLED_BET;
    }
    //##################################################################################################################
    public class TInitiatorTypes : TBaseTransportObject
    {
        /// <summary>
        /// Who initiated an action. CLAN and CLAN_MEMBER are distinct codes, and SYSTEM differs
        /// from REMOTE_SYSTEM.
        /// </summary>
        public int ADMIN;
        public int AFFILIATE;
        public int AGENT;
        public int BOT;
        public int CLAN;
        public int CLAN_MEMBER;
        public int PLAYER;
        public int REMOTE_SYSTEM;
        public int SYSTEM;
    }
    //##################################################################################################################
    public class TInstantPrizePocket : TBaseTransportObject
    {
        /// <summary>
        /// Prize pockets. CASH here is a separate field from TPaymentSystems.CASH and
        /// TPromoWalletPocketType members, so equal words do not imply equal values.
        /// </summary>
        public int CASH;
        public int TM;
    }
    //##################################################################################################################
    public class TIntegrationTypes
    {
        /// <summary>
        /// Another class with no TBaseTransportObject base. Its members mix camelCase and
        /// snake_case, for example sharedGamesClient and cg_slave3, and each must be written
        /// exactly.
        /// </summary>
        public int balance;
        public int cg_slave3;
        public int gaming;
        public int generic;
        public int sharedGamesClient;
        public int sharedGamesServer;
    }
    //##################################################################################################################
    public class TJackpotOwnerType : TBaseTransportObject
    {
        /// <summary>
        /// What owns a jackpot: game, machine or room, one code each.
        /// </summary>
        public int game;
        public int machine;
        public int room;
    }
    //##################################################################################################################
    public class TJackpotStatus : TBaseTransportObject
    {
        /// <summary>
        /// Jackpot states. activeWithPendingSettings is its own code, so a test for active alone
        /// does not match it.
        /// </summary>
        public int active;
        public int activeWithPendingSettings;
        public int inactive;
    }
    //##################################################################################################################
    public class TJackpotType : TBaseTransportObject
    {
        /// <summary>
        /// Jackpot kinds. CONTEST_JACKPOT and CONTEST_JACKPOT_V2 are separate members, like the
        /// CASH_DROP pair in TContestTypes.
        /// </summary>
        public int BAD_BEAT_JACKPOT;
        public int BOUNTY_JACKPOT;
        public int CASINO_JACKPOT;
        public int CONTEST_JACKPOT;
        public int CONTEST_JACKPOT_V2;
        public int GOLD_JACKPOT;
        public int TOURNAMENT_JACKPOT;
        public int WINDFALL_JACKPOT;
    }
    //##################################################################################################################
    public class TKnockoutType : TBaseTransportObject
    {
        /// <summary>
        /// Knockout modes. none is one of the three codes, beside single and multiple.
        /// </summary>
        public int multiple;
        public int none;
        public int single;
    }
    //##################################################################################################################
    public class TLateRegistrationType : TBaseTransportObject
    {
        /// <summary>
        /// Late registration rules in snake_case and lower case: first_break, first_elimination,
        /// level and none.
        /// </summary>
        public int first_break;
        public int first_elimination;
        public int level;
        public int none;
    }
    //##################################################################################################################
    public class TLevelExpirationType : TBaseTransportObject
    {
        /// <summary>
        /// When a level expires. NEVER is a real code and not the default, and until assigned it
        /// reads 0, the same as the other two members.
        /// </summary>
        public int AFTER_OBTAIN_PERIOD;
        public int IN_SPECIFIC_DATE;
        public int NEVER;
    }
    //##################################################################################################################
    public class TLevelsVisibility : TBaseTransportObject
    {
        /// <summary>
        /// Visibility of levels. Three codes, one of which, playersChoice, leaves the decision to
        /// the player's setting, which is held elsewhere.
        /// </summary>
        public int alwaysHide;
        public int alwaysShow;
        public int playersChoice;
    }
    //##################################################################################################################
    public class TLoginTypes : TBaseTransportObject
    {
        /// <summary>
        /// Login outcomes, failed or successful. A stored number equal to neither still fits the
        /// int field.
        /// </summary>
        public int failed;
        public int successful;
    }
    //##################################################################################################################
    public class TManualPaymentOperationProcessingStatuses : TBaseTransportObject
    {
        /// <summary>
        /// Processing states for manual payment operations. any sits among the concrete states as
        /// its own code, and only the readers decide how it is compared.
        /// </summary>
        public int any;
        public int deleted;
        public int processed;
        public int unprocessed;
    }
    //##################################################################################################################
    public class TMedalTypes : TBaseTransportObject
    {
        /// <summary>
        /// Medal kinds: icon, medal and privateMedal, each a separate code.
        /// </summary>
        public int icon;
        public int medal;
        public int privateMedal;
    }
    //##################################################################################################################
    public class TMessageInternalLinkTypes
    {
        /// <summary>
        /// Link kinds for internal messages. This class has no TBaseTransportObject base, unlike
        /// most categories here.
        /// </summary>
        public int GAME_LINK;
        public int TABLE_SETTINGS_LINK;
        public int TOURNAMENT_LINK;
        public int TOURNAMENT_SETTINGS_LINK;
        public int WEB_LINK;
    }
    //##################################################################################################################
    public class TMessageStatuses
    {
        /// <summary>
        /// Message states, also without a TBaseTransportObject base. Its ACTIVE member is separate
        /// from the ACTIVE members of TContestStatuses and TGameBonusStatuses.
        /// </summary>
        public int ACTIVE;
        public int CANCELED;
        public int FINISHED;
        public int SCHEDULED;
    }
    //##################################################################################################################
    public class TMetricsDimensionTypes : TBaseTransportObject
    {
        /// <summary>
        /// Dimensions for metrics, lower case. gameType here is unrelated to the TGameTypes
        /// category.
        /// </summary>
        public int client;
        public int face;
        public int game;
        public int gameType;
        public int os;
        public int wallet;
    }
    //##################################################################################################################
    public class TMissionTypeConstants : TBaseTransportObject
    {
        /// <summary>
        /// Mission kinds, 17 members, exposed through TConstants.missionType. EARN_COMP_POINTS and
        /// EARN_CP_LEVEL are different codes, so each must be tested separately.
        /// </summary>
        public int ACCUMULATE_WINNINGS_IN_CASINO_GAMES;
        public int BLUFF_AT_CASH_TABLES;
        public int EARN_COMP_POINTS;
        public int EARN_CP_LEVEL;
        public int ENTER_LOBBY;
        public int EXCHANGE_CP;
        public int GENERATE_RAKE;
        public int GET_SPECIFIC_COMBINATION;
        public int GET_SPECIFIC_PRIZE_IN_SLOT_GAMES;
        public int GET_WINNING_STREAK_IN_CASINO_GAMES;
        public int GO_ALL_IN_AT_CASH_TABLES;
        public int KICK_PLAYERS_FROM_TOURNAMENT;
        public int PLACE_BETS_IN_CASINO_GAMES;
        public int PLAY_HANDS_AT_CASH_TABLES;
        public int PLAY_ROUNDS_IN_CASINO_GAMES;
        public int PLAY_TOURNAMENTS;
        public int WIN_HANDS_AGAINST_COMBINATION;
    }
    //##################################################################################################################
    public class TNameRegistrationFields : TBaseTransportObject
    {
        /// <summary>
        /// Registration field identifiers held as strings, not ints. They stay null until assigned,
        /// so a comparison such as "EMAIL" == NAME.EMAIL is false for every non-null input until
        /// the field is set.
        /// </summary>
        public string ADDRESS;
        public string BIRTHDAY;
        public string CAMPAIGN_NAME;
        public string CITY;
        public string CONFIRM_PASSWORD;
        public string COUNTRY;
        public string EMAIL;
        public string EMAIL_CONFIRM;
        public string FIRST_NAME;
        public string LAST_NAME;
        public string LOGIN;
        public string NICKNAME;
        public string PASSWORD;
        public string PHONE;
        public string PREFERRED_CURRENCY;
        public string RECEIVE_NEWS;
        public string REVENUE_PERCENT;
        public string SECRET_QUESTION;
        public string SEX;
        public string SMS_CODE;
        public string SSN;
        public string STATE;
        public string URL;
        public string ZIP;
    }
    //##################################################################################################################
    public class TNewsStatuses : TBaseTransportObject
    {
        /// <summary>
        /// News publication states: ARCHIVED, PUBLISHED and UNPUBLISHED.
        /// </summary>
        public int ARCHIVED;
        public int PUBLISHED;
        public int UNPUBLISHED;
    }
    //##################################################################################################################
    public class TOfcFantasyTypes : TBaseTransportObject
    {
        /// <summary>
        /// Fantasy variants for a game type whose name starts with Ofc. none is an explicit code,
        /// and the progressive_ names are separate from classic and unlimited.
        /// </summary>
        public int classic;
        public int none;
        public int progressive_classic;
        public int progressive_unlimited;
        public int unlimited;
    }
    //##################################################################################################################
    public class TOfcRoyaltyTypes : TBaseTransportObject
    {
        /// <summary>
        /// Royalty variants: american, none and russian.
        /// </summary>
        public int american;
        public int none;
        public int russian;
    }
    //##################################################################################################################
    public class TOfcScoringTypes : TBaseTransportObject
    {
        /// <summary>
        /// Scoring variants. The digits sit after a prefix because C# identifiers cannot start with
        /// a digit, so scoring_1_6 and scoring_2_4 are only names, and their codes are whatever is
        /// assigned.
        /// </summary>
        public int scoring_1_6;
        public int scoring_2_4;
    }
    //##################################################################################################################
    public class TOnlinePlayersSessionType : TBaseTransportObject
    {
        /// <summary>
        /// Session kinds for online players. LOGGED_IN sits among game sessions as one more code.
        /// </summary>
        public int CASINO_GAME;
        public int CHINESE_POKER_SITNGO;
        public int CHINESE_POKER_TABLE;
        public int CHINESE_POKER_TOURNAMENT;
        public int LOGGED_IN;
        public int POKER_SITNGO;
        public int POKER_TABLE;
        public int POKER_TOURNAMENT;
        public int POKER_WINDFALL;
        public int REMOTE_GAME;
        public int RUMMY_TABLE;
    }
    //##################################################################################################################
    public class TP2PCampaignTypes : TBaseTransportObject
    {
        /// <summary>
        /// A category with a single member, whose casing, p2P_REFERRING, differs from the class
        /// name TP2PCampaignTypes.
        /// </summary>
        public int p2P_REFERRING;
    }
    //##################################################################################################################
    public class TP2pExpirationDateReferenceType : TBaseTransportObject
    {
        /// <summary>
        /// Two reference points, FINISH and START, for an expiration date.
        /// </summary>
        public int FINISH;
        public int START;
    }
    //##################################################################################################################
    public class TPasswordStrength : TBaseTransportObject
    {
        /// <summary>
        /// Password strength levels, listed alphabetically as best, medium, strong and weak.
        /// Declaration order says nothing about rank, so comparing levels with less-than or
        /// greater-than works only if the assigned numbers are ordered that way.
        /// </summary>
        public int best;
        public int medium;
        public int strong;
        public int weak;
    }
    //##################################################################################################################
    public class TPasswordTypes : TBaseTransportObject
    {
        /// <summary>
        /// Tournament password modes: none, one shared password, or one per tournament.
        /// </summary>
        public int INDIVIDUAL_FOR_EACH_TOURNAMENT;
        public int NO_PASSWORD;
        public int SINGLE_FOR_ALL_TOURNAMENTS;
    }
    //##################################################################################################################
    public class TPaymentMeanStatus : TBaseTransportObject
    {
        /// <summary>
        /// States of a payment mean. deleted and inactive are separate codes, so a filter for
        /// inactive does not catch deleted entries.
        /// </summary>
        public int active;
        public int deleted;
        public int failed;
        public int inactive;
    }
    //##################################################################################################################
    public class TPaymentMeansPropertyCategory : TBaseTransportObject
    {
        /// <summary>
        /// Property categories for payment means, one code each for MAJOR, MINOR, PM_NUMBER and
        /// SECURE_ID.
        /// </summary>
        public int MAJOR;
        public int MINOR;
        public int PM_NUMBER;
        public int SECURE_ID;
    }
    //##################################################################################################################
    public class TPaymentMeansPropertyTypes : TBaseTransportObject
    {
        /// <summary>
        /// Property value types for payment means. STRING here is separate from
        /// TPaymentSystemPropertyTypes.STRING.
        /// </summary>
        public int BIRTHDAY;
        public int COUNTRY;
        public int EXPIRATION_DATE;
        public int STRING;
    }
    //##################################################################################################################
    public class TPaymentOperationStatuses : TBaseTransportObject
    {
        /// <summary>
        /// Payment operation states. locked and lockedInteractive are separate codes, so a check
        /// for locked alone misses the second.
        /// </summary>
        public int approved;
        public int failed;
        public int locked;
        public int lockedInteractive;
        public int pending;
        public int started;
    }
    //##################################################################################################################
    public class TPaymentSystemPropertyTypes : TBaseTransportObject
    {
        /// <summary>
        /// Input kinds for payment system properties: COMBOBOX, MULTILINE_STRING and STRING.
        /// </summary>
        public int COMBOBOX;
        public int MULTILINE_STRING;
        public int STRING;
    }
    //##################################################################################################################
    public class TPaymentSystems : TBaseTransportObject
    {
        /// <summary>
        /// Payment system codes, CASH and PREPAID_CARD. CASH is independent of
        /// TInstantPrizePocket.CASH, and both read 0 until assigned.
        /// </summary>
        public int CASH;
        public int PREPAID_CARD;
    }
    //##################################################################################################################
}
