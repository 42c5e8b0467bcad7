/*
 * Declares two transport types, TDummyObject and TDummyObject2, that derive from
 * TBaseTransportObject and carry nothing but public fields, one per listed transport type. Neither
 * class has a constructor, method or property, and no code here reads or writes any field. The two
 * classes share no state. No call order is needed, because there is no behaviour to order. Within
 * each class the fields appear in ordinal order of field name, not of type name, so a field whose
 * name differs from its type sits where its name puts it.
 */
using System.Security.Cryptography;
using System.IO.Compression;
using System.Net.Sockets;
using System.Net.Http;
using System.Security.Cryptography.X509Certificates;

using Com.Torsatra; 

using Com.Torsatra.ServiceManager;
using Com.Torsatra.ServiceManager.TransportLayer;

using Microsoft.VisualStudio.Threading;

using StreamJsonRpc;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
	/// <summary>
	/// Holds one public field for each of a long list of transport types, with no constructor, so
	/// an instance starts with every field at its type's default. Some types appear under two names
	/// here: TCsvImportPrepaidCardsResult, TCsvValidationComment and TCsvValidationResult each back
	/// two fields. That adds member names but no new types to the class.
	/// </summary>
	public class TDummyObject : TBaseTransportObject
	{
		/// <summary>
		/// Every member is a public field rather than a property, so there is no accessor logic:
		/// any code holding an instance reads or assigns a field directly, and nothing here checks
		/// what is stored.
		/// </summary>
		public TAbstractGameGroupFilter abstractGameGroupFilter;
		public TAccAffiliateExpense accAffiliateExpense;
		public TAccAffiliatesDirectAdjustmentRevenue accAffiliatesDirectAdjustmentRevenue;
		public TAccAffiliatesWebmasterPayments accAffiliatesWebmasterPayments;
		public TAccAgentExpense accAgentExpense;
		public TAccBalanceRow accBalanceRow;
		public TAccCasinoBalance accCasinoBalance;
		public TAccExtraBonuses accExtraBonuses;
		public TAccFraudPlayers accFraudPlayers;
		public TAccLockedBonusInfo accLockedBonusInfo;
		public TAccPlayerCompPointsBalance accPlayerCompPointsBalance;
		public TAccReferringBonus accReferringBonus;
		public TAccSummary accSummary;
		/// <summary>
		/// The order is ordinal, not case-insensitive. After the shared prefix "acc", 'U' (0x55)
		/// compares below 'e' (0x65), so accUserBalance comes before accessLevel even though a
		/// case-insensitive sort would reverse them.
		/// </summary>
		public TAccUserBalance accUserBalance;
		public TAccessLevel accessLevel;
		public TAdjustment adjustment;
		public TAffiliateMoneyParameter affiliateMoneyParameter;
		/// <summary>
		/// The field name does not repeat its type name, and ordering follows the name.
		/// affiliatePercents sorts after affiliateMoneyParameter because 'P' follows 'M', whatever
		/// its type TAffiliatePercentParameter would sort as.
		/// </summary>
		public TAffiliatePercentParameter affiliatePercents;
		public TAgentAdjustment agentAdjustment;
		public TAgentBalanceSummary agentBalanceSummary;
		public TAgentCampaign agentCampaign;
		public TAgentCashoutRequest agentCashoutRequest;
		public TAgentChargeback agentChargeback;
		public TAgentInfo agentInfo;
		public TAgentPayment agentPayment;
		public TAgentReferralCode agentReferralCode;
		public TAgentRevenueFromAgents agentRevenueFromAgents;
		public TAgentRevenuePayment agentRevenuePayment;
		public TAgentRevenueSummary agentRevenueSummary;
		public TAgentStatistics agentStatistics;
		public TAgentSummaryInfo agentSummaryInfo;
		public TAgentToAgentTransfer agentToAgentTransfer;
		public TAgentToPlayerTransfer agentToPlayerTransfer;
		public TAgentWallet agentWallet;
		public TAvailableCashoutMeans availableCashoutMeans;
		public TBaseFilter baseFilter;
		public TBlackListAnalizerRecord blackListAnalizerRecord;
		public TBlackListRecord blackListRecord;
		public TBlindStructure blindStructure;
		public TBonusCode bonusCode;
		public TBonusCodeStatisticRecord bonusCodeStatisticRecord;
		public TBotHand botHand;
		public TBotPokerSession botPokerSession;
		public TBotSlotMachineSession botSlotMachineSession;
		public TBotSlotMachineSessionFilter botSlotMachineSessionFilter;
		public TBotSlotStrategyParameters botSlotStrategyParameters;
		public TBotStrategyAdjustment botStrategyAdjustment;
		public TBotStrategyExpenses botStrategyExpenses;
		public TBotStrategySummaryInfo botStrategySummaryInfo;
		public TBotSummaryInfo botSummaryInfo;
		/// <summary>
		/// Listed after botSummaryInfo because "bp" follows "bo" in ordinal comparison ('p' after
		/// 'o'). Its type name, TBPAnalizerRecord, plays no part in where it sits.
		/// </summary>
		public TBPAnalizerRecord bpAnalizerRecord;
		public TCampaign campaign;
		public TCasinoGroupFilter casinoGameFilter;
		public TCheckFraudRecord checkFraudRecord;
		public TCompPointsEarnSettings compPointsEarnSettings;
		public TCompPointsEarnStructure compPointsEarnStructure;
		public TCompPointsExchange compPointsExchange;
		public TCompPointsLevel compPointsLevel;
		public TCompPointsLevelListItem compPointsLevelListItem;
		public TCompPointsSummary compPointsSummary;
		/// <summary>
		/// cpEarnSettingsItem follows the compPoints block because "cp" compares above "co".
		/// createPrepaidCardsResult then follows it, since "cr" compares above "cp".
		/// </summary>
		public TCpEarnSettingsItem cpEarnSettingsItem;
		public TCreatePrepaidCardsResult createPrepaidCardsResult;
		public TCsvImportPrepaidCardsResult csvImportPrepaidCardsResult;
		public TCsvValidationComment csvValidationComment;
		public TCsvValidationResult csvValidationResult;
		public TCurrencyExchangeRate currencyExchangeRate;
		/// <summary>
		/// Same type as csvImportPrepaidCardsResult above. The two fields differ only in name, so
		/// this one sorts after currencyExchangeRate ("cv" after "cu") instead of sitting next to
		/// its twin.
		/// </summary>
		public TCsvImportPrepaidCardsResult cvTCsvImportPrepaidCardsResult;
		public TEmailTemplate emailTemplate;
		/// <summary>
		/// Its type is TCasinoGameMath, yet the field sorts under "em" between emailTemplate and
		/// fixedPayoutStructure. A new field goes where its name places it, not where its type
		/// would.
		/// </summary>
		public TCasinoGameMath emptyGameMath;
		public TFixedPayoutStructure fixedPayoutStructure;
		public TFloatPayoutStructure floatPayoutStructure;
		/// <summary>
		/// A field named game sorts before gameHall and every other name that starts with "game",
		/// because a shorter string that is a prefix compares lower.
		/// </summary>
		public TCasinoGameConfigAndStats game;
		public TGameHall gameHall;
		public TGameMachineStatistics gameMachineStatistics;
		public TGameName gameName;
		public TGameOwner gameOwner;
		public TGamePlayer gamePlayer;
		public TGamePotAdjustment gamePotAdjustment;
		public TGameRoom gameRoom;
		public TGameRoomStatistics gameRoomStatistics;
		public TGameSessionStatistics gameSessionStatistics;
		public TGameStatistics gameStatistics;
		/// <summary>
		/// gamer follows gameStatistics because, at the first difference, 'r' (0x72) compares above
		/// 'S' (0x53). gamesAccountingRecord then follows, since 's' compares above 'r'.
		/// </summary>
		public TGamer gamer;
		public TGamesAccountingRecord gamesAccountingRecord;
		public THandHistoryDetails handHistoryDetails;
		public TCsvImportBotsResult importBotsResult;
		public TCsvImportPlayersResult importPlayersResult;
		/// <summary>
		/// intRange precedes internalLink because 'R' (0x52) compares below 'e' (0x65) at the
		/// fourth character.
		/// </summary>
		public TIntRange intRange;
		public TInternalLink internalLink;
		public TIpLocation ipLocation;
		public TMailingListRecord mailingListRecord;
		public TMailingListRecordState mailingListRecordState;
		public TMedalsListItem medalsListItem;
		public TNewsListItem newsListItem;
		public TNumberStatistics numberStatistics;
		public TOneTimeAuthorizationInfo oneTimeAuthorizationInfo;
		public TPayoutPercentsRow payoutPercentsRow;
		public TPayoutStructure payoutStructure;
		/// <summary>
		/// permissionValue precedes permissionsGroup because 'V' (0x56) compares below 's' (0x73)
		/// at the first differing character.
		/// </summary>
		public TPermissionValue permissionValue;
		public TPermissionsGroup permissionsGroup;
		public TPlayerAnalizerRecord playerAnalizerRecord;
		public TPlayerAward playerAward;
		public TPlayerBalanceSummary playerBalanceSummary;
		public TPlayerCashoutRequest playerCashoutRequest;
		public TPlayerDeposit playerDeposit;
		public TPlayerDisconnectionProtectionSetting playerDisconnectionProtectionSetting;
		public TPlayerGameSession playerGameSession;
		public TCompPointsLevelBenefits playerLevelBenefits;
		public TPlayerLevelChange playerLevelChange;
		public TCompPointsLevelExpirations playerLevelExpirations;
		public TCompPointsLevelRequirements playerLevelRequirements;
		public TPlayerLoginHistory playerLoginHistory;
		public TPlayerRevenuePayment playerRevenuePayment;
		public TPlayerRevenuePaymentFilter playerRevenuePaymentFilter;
		public TPlayerRound playerRound;
		/// <summary>
		/// The type is TPlayerEmailSetting while the field is playerSetting. Ordering uses the
		/// field name, placing it after playerRound and before playerSummaryInfo.
		/// </summary>
		public TPlayerEmailSetting playerSetting;
		public TPlayerSummaryInfo playerSummaryInfo;
		public TPlayerToPlayerTransfer playerToPlayerTransfer;
		public TPlayerVisitStat playerVisitStat;
		public TPlayerWallet playerWallet;
		public TPokerGameFilter pokerGameFilter;
		public TPokerHand pokerHand;
		public TPokerSession pokerSession;
		public TPokerTable pokerTable;
		public TPokerTournamentHistory pokerTournamentHistory;
		public TPokerTournamentInfo pokerTournamentInfo;
		public TPokerTournamentPlayerHistory pokerTournamentPlayerHistory;
		public TPokerTournamentSeries pokerTournamentSeries;
		public TPokerTournamentSeriesInfo pokerTournamentSeriesInfo;
		public TPrepaidCard prepaidCard;
		public TPrepaidCardTransaction prepaidCardTransaction;
		public TPrepaidCardsActivationCheckResult prepaidCardsActivationCheckResult;
		public TPrepaidCardsAssignmentCheckResult prepaidCardsAssignmentCheckResult;
		public TPrepaidCardsRange prepaidCardsRange;
		public TPrepaidCardsRangeCheckResult prepaidCardsRangeCheckResult;
		public TPrepaidCardsSeries prepaidCardsSeries;
		public TPvpTournamentRoundHistory pvpTournamentRoundHistory;
		public TRakeSettings rakeSettings;
		public TCompPointsExchangeRateSettings rateSettings;
		public TReferredPlayer referredPlayer;
		public TRegistrationField registrationField;
		public TRegistrationGroupInfoRecord registrationGroupInfoRecord;
		public TRegistrationInfoRecord registrationInfoRecord;
		public TRemoteActivityHistory remoteActivityHistory;
		public TRemoteActivitySummary remoteActivitySummary;
		public TRemoteCasinoGameFilter remoteCasinoGameFilter;
		public TRemoteClubGameFilter remoteClubGameFilter;
		public TRemoteGamesListItem remoteGamesListItem;
		public TRevenueFromCampaign revenueFromCampaign;
		public TRevenueFromPlayers revenueFromPlayers;
		public TRevenueFromWebmaster revenueFromWebmaster;
		public TRoomChatHistory roomChatHistory;
		public TRummyAction rummyAction;
		public TRummyHand rummyHand;
		public TRummyHandDetails rummyHandDetails;
		public TRummyPlayerRound rummyPlayerRound;
		public TRummyPlayerSummary rummyPlayerSummary;
		public TRummyPlayerTurn rummyPlayerTurn;
		public TRummyRound rummyRound;
		public TSessionData sessionData;
		public TSlotMachineFilter slotMachineFilter;
		public TSuspiciousPlayer suspiciousPlayer;
		/// <summary>
		/// The type is TTournament, but the field sorts under "tournamentI", ahead of
		/// tournamentMoneyAdjustment ('I' below 'M').
		/// </summary>
		public TTournament tournamentInstance;
		public TTournamentMoneyAdjustment tournamentMoneyAdjustment;
		public TTournamentPlayer tournamentPlayer;
		public TTournamentTicket tournamentTicket;
		public TTourneyTableHandHistory tourneyTableHandHistory;
		public TTransaction transaction;
		public TDetailedTransactionHistory transactionHistory;
		public TTransferLimits transferLimits;
		public TUserAccessRuleCheckResult userAccessRuleCheckResult;
		/// <summary>
		/// validationComment and the next field reuse the types of csvValidationComment and
		/// csvValidationResult. Each type thus has two fields in this class, placed apart by their
		/// names.
		/// </summary>
		public TCsvValidationComment validationComment;
		public TCsvValidationResult validationResult;
		public TVisitStat visitStat;
		public TWebmasterAdjustment webmasterAdjustment;
		public TWebmasterAnalizerRecord webmasterAnalizerRecord;
		public TWebmasterBalance webmasterBalance;
		public TWebmasterCancelledPayment webmasterCancelledPayment;
		public TWebmasterChargeback webmasterChargeback;
		public TWebmasterMailSettings webmasterMailSettings;
		public TWebmasterPayment webmasterPayment;
		public TWebmasterPersonal webmasterPersonal;
		public TWebmasterReferralCode webmasterReferralCode;
		public TWebmasterStatistics webmasterStatistics;
		public TWebmasterSummaryInfo webmasterSummaryInfo;
		public TWeightTable weightTable;
		public TWinnersLosersStat winnersLosersStat;
		/// <summary>
		/// wmMailingListRecord is last, because "wm" compares above every other leading pair in the
		/// class, including "wi" of winnersLosersStat.
		/// </summary>
		public TWmMailingListRecord wmMailingListRecord;

	}
	/// <summary>
	/// Same shape as TDummyObject: public fields only, derived from TBaseTransportObject, no
	/// constructor or methods. Its field currencyExchangeRate shares both name and type with a
	/// field of TDummyObject. That is allowed because each class has its own member scope, and the
	/// two fields are unrelated storage.
	/// </summary>
	public class TDummyObject2 : TBaseTransportObject
	{
		public TActivePlayersListFilter activePlayersListFilter;
		public TActivePlayersListFilterView activePlayersListFilterView;
		public TActiveQuery activeQuery;
		public TAdminPermissionsConfig adminPermissionsConfig;
		public TAdvertisement advertisement;
		public TAffiliatePlayerGroupParameter affiliateStringParameter;
		public TAgentBalance agentBalance;
		public TAgentIpHistory agentIpHistory;
		public TAgentPlayersBalanceFilterView agentPlayersBalanceFilterView;
		public TAgentRevenueSettings agentRevenueSettings;
		/// <summary>
		/// agentsNestedBalanceFilter follows agentRevenueSettings because "agents" compares above
		/// "agentR" ('s' above 'R'). Its type, TAgentPlayersBalanceFilter, would otherwise sort
		/// next to agentPlayersBalanceFilterView.
		/// </summary>
		public TAgentPlayersBalanceFilter agentsNestedBalanceFilter;
		public TAuditLogRecord auditLogRecord;
		public TAvatar avatar;
		public TBadBeatJackpotSettings badBeatJackpotSettings;
		public TBalanceAdjustment balanceAdjustment;
		public TBan ban;
		public TBanError banError;
		public TBlindStructureListItem blindStructureListItem;
		public TBooleanCustomFieldValue booleanCustomFieldValue;
		public TCaptchaHistory captchaHistory;
		public TCaptchaInfo captchaInfo;
		public TCaptchaReportRow captchaReportRow;
		public TCasinoGame casinoGame;
		public TChargeback chargeback;
		public TChatChannel chatChannel;
		public TChinesePokerGameFilter chinesePokerGameFilter;
		public TChinesePokerHand chinesePokerHand;
		public TChinesePokerPointsStructureListItem chinesePokerPointsStructureListItem;
		public TChinesePokerTournamentHistory chinesePokerTournamentHistory;
		public TChinesePokerTournamentInfo chinesePokerTournamentInfo;
		public TChinesePokerTournamentSettings chinesePokerTournamentSettings;
		public TCompPointsEarningsFilter compPointsEarningsFilter;
		public TCompPointsEarningsFilterView compPointsEarningsFilterView;
		public TCompPointsExchangeRate compPointsExchangeRate;
		public TCompPointsExchangeRateItem compPointsExchangeRateSettingsItem;
		/// <summary>
		/// The type is TPeriodicCounter, but the field sits among the compPoints entries, after
		/// compPointsExchangeRateSettingsItem, because only the name decides the position.
		/// </summary>
		public TPeriodicCounter compPointsLevelCounter;
		public TContest contest;
		public TContestEditorConfig contestEditorConfig;
		public TContestJackpotSettings contestJackpotSettings;
		public TContestParticipant contestParticipant;
		public TContestParticipantCandidatesList contestParticipantCandidatesList;
		public TContestSettings contestSettings;
		public TContestTotalPaidExcludeFromGroupRow contestTotalPaidExcludeFromGroupRow;
		public TContestTotalPaidIncludeToGroupRow contestTotalPaidIncludeToGroupRow;
		public TContestTotalPaidMoneyRow contestTotalPaidMoneyRow;
		public TContestTotalPaidOfflinePrizeRow contestTotalPaidOfflinePrizeRow;
		public TContestTotalPaidTicketToSpecificTournamentRow contestTotalPaidTicketToSpecificTournamentRow;
		public TContestTotalPaidTicketToTournamentSettingsRow contestTotalPaidTicketToTournamentSettingsRow;
		public TContestTotalPaidUpgradeCpLevelRow contestTotalPaidUpgradeCpLevelRow;
		public TCsvData csvData;
		public TCsvImportData csvImportData;
		public TCsvProperties csvProperties;
		/// <summary>
		/// Same name and type as a field of TDummyObject. Each class holds its own separate field,
		/// so assigning one leaves the other unchanged.
		/// </summary>
		public TCurrencyExchangeRate currencyExchangeRate;
		public TCurrencyExchangeRateRow currencyExchangeRateRow;
		public TDailySchedule dailySchedule;
		public TDataImportBatch dataImportBatch;
		public TDateCustomFieldValue dateCustomFieldValue;
		/// <summary>
		/// The @ prefix lets the keyword decimal serve as an identifier. The field's name, as
		/// reflection reports it, is decimal without the @, and it sorts as "decimal", between
		/// dateCustomFieldValue and deposit.
		/// </summary>
		public TDecimal @decimal;
		public TDeposit deposit;
		public TDepositBonusSettingsRow depositBonusSettingsRow;
		public TEarnCompPointsMission earnCompPointsMission;
		public TEmailTemplateValidationErrors emailTemplateValidationErrors;
		public TEnumCustomFieldValue enumCustomFieldValue;
		public TExcludeFromGroupBonusReward excludeFromGroupBonusReward;
		public TExcludeFromGroupBonusSetting excludeFromGroupBonusSetting;
		public TExcludeFromGroupPlayerGroupTriggerAction excludeFromGroupPlayerGroupTriggerAction;
		public TExportOperationsFilter exportOperationsFilter;
		public TExportOperationsFilterView exportOperationsFilterView;
		public TExportWithdrawal exportWithdrawal;
		public TFlatAmountBonusSetting flatAmountBonusSetting;
		public TFugaGameTableSettings fugaGameSettings;
		public TGameBalanceForCoinsFilter gameBalanceForCoinsFilter;
		public TGameBalanceForCoinsFilterView gameBalanceForCoinsFilterView;
		public TGameBonus gameBonus;
		public TGameBonusSettings gameBonusSettings;
		public TGameMachineAuditLogRecord gameMachineAuditLogRecord;
		public TGameMetaType gameMetaType;
		public TGameRestriction gameRestriction;
		public TGameRestrictionChange gameRestrictionChange;
		public TGameRevenueFromPlayersItem gameRevenueFromPlayersItem;
		public TGetPlayerByNickNameOrShortIdResult getPlayerByNickNameOrShortIdResult;
		public TGetSpecificCombinationMission getSpecificCombinationMission;
		public TGetUserByLoginResult getUserByLoginResult;
		public TGiveBonusPlayerGroupTriggerAction giveBonusPlayerGroupTriggerAction;
		public TGoldJackpotGameTypeSetting goldJackpotGameTypeSettings;
		public TGoldJackpotSettings goldJackpotSettings;
		public THourlySchedule hourlySchedule;
		public TIncludeToGroupBonusReward includeToGroupBonusReward;
		public TIncludeToGroupBonusSetting includeToGroupBonusSetting;
		public TIncludeToGroupPlayerGroupTriggerAction includeToGroupPlayerGroupTriggerAction;
		public TJackpotListItem jackpotListItem;
		public TKickPlayersMission kickPlayersMission;
		public TLivePokerTournament livePokerTournament;
		public TLotteryInfoForDrawing lotteryInfoForPayPrizes;
		public TLotteryTickets lotteryTickets;
		public TLotteryTicketsCheckResult lotteryTicketsCheckResult;
		public TLotteryTicketsFilter lotteryTicketsFilter;
		public TLotteryTicketsFilterView lotteryTicketsFilterView;
		public TLotteryWinningTickets lotteryWinningTickets;
		public TMatchHistoryDetails matchHistoryDetails;
		public TMemoStringAuditLogDetails memoStringAuditLogDetails;
		public TMoneyBonusReward moneyBonusReward;
		public TMonthlyRevenueFromPlayersFilter monthlyRevenueFromPlayersFilter;
		public TMonthlyRevenueFromPlayersFilterView monthlyRevenueFromPlayersFilterView;
		public TMonthlySchedule monthlySchedule;
		public TMonthlySpendRecord monthlySpendRecord;
		public TNotificationPlayerGroupTriggerAction notificationPlayerGroupTriggerAction;
		public TOFCPokerGame ofcPokerGame;
		public TOfflineBonusReward offlineBonusReward;
		public TOfflinePrizeBonusSetting offlinePrizeBonusSetting;
		public TOnceSchedule onceSchedule;
		public TOnlinePlayer onlinePlayer;
		public TOpponentStatistics opponentStatistics;
		public TP2pAccumulativeDepositPromotionSetting p2pAccumulativeDepositPromotionSetting;
		public TP2pEarnedCpPromotionSetting p2pEarnedCpPromotionSetting;
		public TP2pGiveBonusPromotionSetting p2pGiveBonusPromotionSetting;
		public TP2pPromoUsageBonusRewards p2pPromoUsageBonusRewards;
		public TPartOfLbpBonusSetting partOfLbpBonusSetting;
		public TPaymentMeansListItem paymentMeansListItem;
		public TPaymentMeansPropertyDescription paymentMeansPropertyDescription;
		public TPaymentMeansSelectItem paymentMeansSelectItem;
		public TPaymentMeansView paymentMeansView;
		public TPaymentSystemSettingsReportRow paymentSystemSettingsReportRow;
		public TPayoutStructureListItem payoutStructureListItem;
		public TPercentOfDepositBonusSetting percentOfDepositBonusSetting;
		public TPermissionsGroupName permissionsGroupName;
		public TPlayHandsMission playHandsMission;
		public TPlayTournamentsMission playTournamentsMission;
		/// <summary>
		/// playerBalance follows playTournamentsMission because, after "play", 'e' (0x65) compares
		/// above 'T' (0x54).
		/// </summary>
		public TPlayerBalance playerBalance;
		public TPlayerCashoutTaxInfo playerCashoutTaxInfo;
		public TPlayerComment playerComment;
		public TPlayerDepositLimitsFilter playerDepositLimitsFilter;
		public TPlayerDepositLimitsFilterView playerDepositLimitsFilterView;
		/// <summary>
		/// The type is TPlayerIovationDevice, but the field is playerDevice. It sorts after
		/// playerDepositLimitsFilterView ('v' above 'p') and before playerExclusionsFilter ('D'
		/// below 'E').
		/// </summary>
		public TPlayerIovationDevice playerDevice;
		public TPlayerExclusionsFilter playerExclusionsFilter;
		public TPlayerExclusionsFilterView playerExclusionsFilterView;
		public TPlayerForChangeStatus playerForChangeStatus;
		public TPlayerGroup playerGroup;
		public TPlayerGroupListItem playerGroupListItem;
		public TPlayerGroupName playerGroupName;
		public TPlayerIp playerIp;
		public TPlayerLevelsNames playerLevelsNames;
		public TPlayerNotesListItem playerNotesListItem;
		public TPlayerNotificationListItem playerNotificationListItem;
		/// <summary>
		/// The "players" entries follow every "player" entry, because after the shared "player" the
		/// 's' compares above any capital letter, such as the 'N' of playerNotificationListItem.
		/// </summary>
		public TPlayersBalanceTurnoverPerFaceFilter playersBalanceTurnoverPerFaceFilter;
		public TPlayersBalanceTurnoverPerFaceFilterView playersBalanceTurnoverPerFaceFilterView;
		public TPlayersForChangeStatus playersForChangeStatus;
		public TPlayersRestrictions playersRestrictions;
		public TPlayersRestrictionsFilter playersRestrictionsFilter;
		public TPlayersStackInActiveTournamentsFilter playersStackInActiveTournamentsFilter;
		public TPlayersStackInActiveTournamentsFilterView playersStackInActiveTournamentsFilterView;
		public TPokerGame pokerGame;
		public TPokerPrivateTablesSetting pokerPrivateTablesSetting;
		public TPokerTableGroup pokerTableGroup;
		public TPokerTableSettingsAuditLogObject pokerTableSettingsAuditLogObject;
		public TPokerTournamentCompPointsBuyIn pokerTournamentCompPointsBuyIn;
		public TPokerTournamentRegistrationCandidatesList pokerTournamentRegistrationCandidatesList;
		public TPokerTournamentRegistrationInfo pokerTournamentRegistrationInfo;
		public TPokerTournamentTable pokerTournamentTable;
		public TPrizePoolEquallyBonusSetting prizePoolEquallyBonusSetting;
		public TPrizePoolProportionalToLbpBonusSetting prizePoolProportionalToLbpBonusSetting;
		public TPromoBonus promoBonus;
		public TPromoBonusHistoryRecord promoBonusHistoryRecord;
		public TPromoCodeListItem promoCodeListItem;
		public TPromoUsage promoUsage;
		public TPromoUsageBonusRewardsList promoUsageBonusRewardsList;
		public TPromotionsListItem promotionsListItem;
		public TRakeStructureListItem rakeStructureListItem;
		public TRakesForStakesFilter rakesForStakesFilter;
		public TRakesForStakesFilterView rakesForStakesFilterView;
		public TReferredPlayersItem referredPlayersItem;
		public TRequestedReport requestedReport;
		public TRevenueFromMicrogamingBingoFilter revenueFromMicrogamingBingoFilter;
		public TRevenueFromMicrogamingBingoFilterView revenueFromMicrogamingBingoFilterView;
		public TRevenuePerClientFromClubByDaysFilter revenuePerClientFromClubByDaysFilter;
		public TRevenuePerClientFromClubByDaysFilterView revenuePerClientFromClubByDaysFilterView;
		public TRevenuePerClientFromClubFilter revenuePerClientFromClubFilter;
		public TRevenuePerClientFromClubFilterView revenuePerClientFromClubFilterView;
		public TRevenuePerClientTypeFilter revenuePerClientTypeFilter;
		public TRevenuePerClientTypeFilterView revenuePerClientTypeFilterView;
		public TRevenuePerCountryFilter revenuePerCountryFilter;
		public TRevenuePerCountryFilterView revenuePerCountryFilterView;
		public TRevenuePerCountryHouseAndRemoteCurrenciesFilter revenuePerCountryHouseAndRemoteCurrenciesFilter;
		public TRevenuePerCountryHouseAndRemoteCurrenciesFilterView revenuePerCountryHouseAndRemoteCurrenciesFilterView;
		public TRevenuePerFaceByDaysFilter revenuePerFaceByDaysFilter;
		public TRevenuePerFaceByDaysFilterView revenuePerFaceByDaysFilterView;
		public TRevenuePerFaceFilter revenuePerFaceFilter;
		public TRevenuePerFaceFilterView revenuePerFaceFilterView;
		public TRevenuePerSlotMachineAvailabilityTypeFilter revenuePerSlotMachineAvailabilityTypeFilter;
		public TRevenuePerSlotMachineAvailabilityTypeFilterView revenuePerSlotMachineAvailabilityTypeFilterView;
		public TRummyGame rummyGame;
		public TRummyGameFilter rummyGameFilter;
		public TRummySession rummySession;
		/// <summary>
		/// The type is TPlayerNotificationSendingHistoryItem, but the field sorts under "s", after
		/// rummySession, because the order uses only field names.
		/// </summary>
		public TPlayerNotificationSendingHistoryItem sendingHistoryItem;
		public TSetStatusPlayerGroupTriggerAction setStatusPlayerGroupTriggerAction;
		public TSlotMachineCounts slotMachineCounts;
		public TSpecificTicketBonusSetting specificTicketBonusSetting;
		public TString @string;
		public TStringCustomFieldValue stringCustomFieldValue;
		public TStrings strings;
		/// <summary>
		/// "boolean" is not a C# keyword, so this name needs no @. It sorts after strings and
		/// before tamperToken, because after 't' the 'B' (0x42) compares below 'a' (0x61).
		/// </summary>
		public TBoolean tBoolean;
		public TTamperToken tamperToken;
		public TTicketBonusSetting ticketBonusSetting;
		public TTicketToSpecificTournamentBonusReward ticketToSpecificTournamentBonusReward;
		public TTicketToTournamentSettingsBonusReward ticketToTournamentSettingsBonusReward;
		public TTopPlayersFilter topPlayersFilter;
		public TTopPlayersFilterView topPlayersFilterView;
		public TTournamentAction tournamentAction;
		public TTournamentAuditLogObject tournamentAuditLogObject;
		public TTournamentJackpotSettings tournamentJackpotSettings;
		public TTournamentPlayerPlace tournamentPlayerPlace;
		public TTournamentSettingsAuditLogObject tournamentSettingsAuditLogObject;
		public TTournamentSettingsShortInfo tournamentSettingsShortInfo;
		public TTournamentShortInfo tournamentShortInfo;
		public TTournamentStatisticsFilter tournamentStatisticsFilter;
		public TTournamentStatisticsFilterView tournamentStatisticsFilterView;
		public TTourneyCounts tourneyCounts;
		public TTransactionFees transactionFees;
		public TTransactionsReportFilter transactionsReportFilter;
		public TTransactionsReportFilterView transactionsReportFilterView;
		public TUnbanError unbanError;
		public TUpgradeCpLevelBonusReward upgradeCpLevelBonusReward;
		public TUpgradeCpLevelBonusSetting upgradeCpLevelBonusSetting;
		public TUserLink userLink;
		public TUserWallets userWallets;
		public TWalletExchange walletExchange;
		public TWeeklySchedule weeklySchedule;
		public TWindfallJackpotSettings windfallJackpotSettings;
		public TWindfallPayoutStructure windfallPayoutStructure;
		public TWinnersLosersListFilter winnersLosersListFilter;
		public TWinnersLosersListFilterView winnersLosersListFilterView;
		/// <summary>
		/// withdrawal ends the class because "wit" compares above "win" ('t' above 'n'). A field
		/// added here keeps the ordering only if it is placed by ordinal comparison of its name.
		/// </summary>
		public TWithdrawal withdrawal;
	}
}
