/*
 * Declares a transport object with no methods that only gathers public fields, each typed with its
 * own type. The types cover report cells, missions, bonus and jackpot parameters, news contents,
 * clan records, store price and product properties, payout details, and filters with their views.
 * It derives from TBaseTransportObject, and nothing here assigns any field, so each field keeps
 * its default until a caller sets it. The fields are sorted by name in ordinal order, which puts
 * uppercase letters before lowercase ones; for example, randomBonusReward comes before
 * randomBonusesDetailsTable.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    /// <summary>
    /// Adding a type here means adding one public field typed with it, placed by name order. Field
    /// names are public members, so renaming one breaks every piece of code that refers to it.
    /// </summary>
    public class TDummyObject3 : TBaseTransportObject
    {
        public TAccClanBalance accClanBalance;
        public TAccOperation accOperation;
        public TAccTransaction accTransaction;
        /// <summary>
        /// Types ending in Mission appear throughout the list, from
        /// accumulateWinningsInCasinoGamesMission to winHandsAgainstCombinationMission. Because the
        /// fields are sorted by name, a new mission goes in by its field name, not next to the
        /// other missions.
        /// </summary>
        public TAccumulateWinningsInCasinoGamesMission accumulateWinningsInCasinoGamesMission;
        /// <summary>
        /// Types ending in Cell are likewise spread across the list, from actionCell to winCell.
        /// The same name-order placement applies to a new cell field.
        /// </summary>
        public TActionCell actionCell;
        /// <summary>
        /// The field aicCell differs in letter case from its type TAiCCell, so a case-sensitive
        /// search for one does not find the other.
        /// </summary>
        public TAiCCell aicCell;
        public TAmountCell amountCell;
        public TAmountWithDeltaCell amountWithDeltaCell;
        /// <summary>
        /// Store price and product types come in General and Purchase pairs: appStorePrice,
        /// playStorePrice, clcProduct, diaPrice and diaProduct each have one field of each kind.
        /// </summary>
        public TAppStorePriceGeneralProperties appStorePriceGeneralProperties;
        public TAppStorePricePurchaseProperties appStorePricePurchaseProperties;
        public TAvatarUsageStats avatarUsageStats;
        public TAvatarsPackComboItem avatarsPackComboItem;
        public TAvatarsPackListItem avatarsPackListItem;
        public TBadBeatMinCombinationConfig badBeatMinCombinationConfig;
        public TBalanceCell balanceCell;
        public TBannerNewsContent bannerNewsContent;
        public TBetCell betCell;
        public TBluffAtCashTablesMission bluffAtCashTablesMission;
        public TBountyJackpotSettings bountyJackpotSettings;
        public TBytes bytes;
        public TCanceledPlayer canceledPlayer;
        public TCanceledTournamentState canceledTournamentState;
        public TCapCell capCell;
        public TCaptionCell captionCell;
        public TCardCombinationCell cardCombinationCell;
        public TCardsCell cardsCell;
        /// <summary>
        /// The cash drop types are separate fields: bonus prizes, bonus prizes by stakes, jackpot
        /// prizes, prize pool prizes, and two parameter types, the second tagged V2.
        /// </summary>
        public TCashDropBonusesDifferByStakesPrizes cashDropBonusesDifferByStakesPrizes;
        public TCashDropBonusesPrizes cashDropBonusesPrizes;
        public TCashDropJackpotPrizes cashDropJackpotPrizes;
        public TCashDropParameters cashDropParameters;
        public TCashDropPrizePoolPrizes cashDropPrizePoolPrizes;
        public TCashDropV2Parameters cashDropV2Parameters;
        //Лимиты кэшаутов 
        public TCashoutLimitsState cashoutLimitsState;
        public TCashoutPageSettingsReportRow cashoutPageSettingsReportRow;
        public TCasinoGameSettings casinoGameSettings;
        /// <summary>
        /// Field and type names differ here: casinoGamesAppearanceConfig holds a
        /// TGamesClientAppearanceGamesListConfig, and casinoGamesAppearanceListItem holds a
        /// TGameClientAppearanceGamesListItem. Search by type name when tracing their use.
        /// </summary>
        public TGamesClientAppearanceGamesListConfig casinoGamesAppearanceConfig;
        public TGameClientAppearanceGamesListItem casinoGamesAppearanceListItem;
        /// <summary>
        /// The clan fields form one block from clanAdjustment to clanTransfer because they share a
        /// prefix. searchClanMembersResult sorts elsewhere by its own name.
        /// </summary>
        public TClanAdjustment clanAdjustment;
        public TClanAuditLogObject clanAuditLogObject;
        public TClanGameTemplateListItem clanGameTemplateListItem;
        public TClanJoiningRequest clanJoiningRequest;
        public TClanListItem clanListItem;
        public TClanMember clanMember;
        public TClanSummaryInfo clanSummaryInfo;
        public TClanTableSettings clanTableSettings;
        public TClanTransfer clanTransfer;
        public TClcProductGeneralProperties clcProductGeneralProperties;
        public TClcProductPurchaseProperties clcProductPurchaseProperties;
        public TCompPointsCell compPointsCell;
        /// <summary>
        /// RemoteActivitySource types recur for contest, game bonus, game session, poker game,
        /// promotion and tournament, and each sits at its own name position.
        /// </summary>
        public TContestRemoteActivitySource contestRemoteActivitySource;
        public TContestTotalPaidRandomPrizeRow contestTotalPaidRandomPrizeRow;
        /* коды валют */
        public TCurrencyCodes currencyCodes;
        public TDecimals decimals;
        public TDepositPageSettingsReportRow depositPageSettingsReportRow;
        public TDiaPriceGeneralProperties diaPriceGeneralProperties;
        public TDiaPricePurchaseProperties diaPricePurchaseProperties;
        public TDiaProductGeneralProperties diaProductGeneralProperties;
        public TDiaProductPurchaseProperties diaProductPurchaseProperties;
        public TDiscardedCardsCell discardedCardsCell;
        public TDropsView dropsView;
        public TEarnCpLevelMission earnCpLevelMission;
        public TEnterLobbyMission enterLobbyMission;
        public TExchangeCpMission exchangeCpMission;
        /// <summary>
        /// OverallExpense types recur for exclude from group, include to group, money, offline
        /// prize, random prize, two ticket variants and upgrade of the comp point level.
        /// </summary>
        public TExcludeFromGroupOverallExpense excludeFromGroupOverallExpense;
        public TExternalRemoteSystemGames externalRemoteSystemGames;
        /// <summary>
        /// Filter and FilterView pairs appear twice: this one, and tableGamesStatisticsFilter with
        /// tableGamesStatisticsFilterView further down.
        /// </summary>
        public TFaceBalanceTurnoverPerMoneyTypeFilter faceBalanceTurnoverPerMoneyTypeFilter;
        public TFaceBalanceTurnoverPerMoneyTypeFilterView faceBalanceTurnoverPerMoneyTypeFilterView;
        /* Настройки Fuga JP */
        public TFugaJPTableSettings fugaJPTableSettings;
        /// <summary>
        /// The field gameAppearanceSelectGroups holds a TGameClientAppearanceSelectGames, so its
        /// name ends in Groups while the type ends in Games.
        /// </summary>
        public TGameClientAppearanceSelectGames gameAppearanceSelectGroups;
        public TGameBonusExchange gameBonusExchange;
        public TGameBonusRemoteActivitySource gameBonusRemoteActivitySource;
        public TGameBonusesDetailsTable gameBonusesDetailsTable;
        public TGameSessionRemoteActivitySource gameSessionRemoteActivitySource;
        public TGenerateRakeMission generateRakeMission;
        public TGetSpecificPrizeInSlotGamesMission getSpecificPrizeInSlotGamesMission;
        public TGetWinningStreakInCasinoGamesMission getWinningStreakInCasinoGamesMission;
        public TGoAllInAtCashTablesMission goAllInAtCashTablesMission;
        public TGuids guids;
        public THalfEquallyHalfByChipsConfig halfEquallyHalfByChipsConfig;
        public THclParameters hclParameters;
        public THhbParameters hhbParameters;
        public THistoryHandsPage historyHandsPage;
        /// <summary>
        /// NewsContent types recur for banner, icon text, oriented banner, short full and text
        /// news.
        /// </summary>
        public TIconTextNewsContent iconTextNewsContent;
        public TIncludeToGroupRowOverallExpense includeToGroupRowOverallExpense;
        public TInitiatorListItem initiatorListItem;
        public TIntegerCell integerCell;
        public TJackpotFeeCell jackpotFeeCell;
        public TJackpotWinCell jackpotWinCell;
        /* Настройки пополнения, последние использованные способы */
        public TLastUsedDepositPagePaymentMethod lastUsedPaymentMethod;
        /// <summary>
        /// PayoutDetails types recur for leaderboard, P2P referring, player level, promocode and
        /// promotion.
        /// </summary>
        public TLeaderboardPayoutDetails leaderboardPayoutDetails;
        public TLimitsOnPokerSessionsGameRestriction limitsOnPokerSessionsGameRestriction;
        /* Параметры лотереи */
        public TLotteryParameters lotteryParameters;
        public TLowestPrizeRestByChipsConfig lowestPrizeRestByChipsConfig;
        /* параметры бонуса Monthly Bonus */
        public TMbParameters mbParameters;
        public TMoneyOverallExpense moneyOverallExpense;
        public TMultiRowCell multiRowCell;
        public TNetPointsCell netPointsCell;
        public TNetResultCell netResultCell;
        public TOfflinePrizeOverallExpense offlinePrizeOverallExpense;
        public TOpponentTournament opponentTournament;
        public TOrientedBannerNewsContent orientedBannerNewsContent;
        public TP2PReferringPayoutDetails p2PReferringPayoutDetails;
        public TPaymentSystemCashoutPagePaymentMethod paymentSystemCashoutPagePaymentMethod;
        public TPaymentSystemDepositPagePaymentMethod paymentSystemDepositPagePaymentMethod;
        /// <summary>
        /// The fields placeBetsInCasinoGameMission and playRoundInCasinoGameMission end in Game,
        /// while their types end in GamesMission.
        /// </summary>
        public TPlaceBetsInCasinoGamesMission placeBetsInCasinoGameMission;
        public TPlayLimitListItem playLimitListItem;
        public TPlayRoundInCasinoGamesMission playRoundInCasinoGameMission;
        public TPlayStorePriceGeneralProperties playStorePriceGeneralProperties;
        public TPlayStorePricePurchaseProperties playStorePricePurchaseProperties;
        public TPlayerCashoutLimits playerCashoutLimits;
        public TPlayerCashoutLimitsReportRow playerCashoutLimitsReportRow;
        public TPlayerDocumentReportRow playerDocumentReportRow;
        public TPlayerHistoryHand playerHistoryHand;
        public TPlayerInfoCell playerInfoCell;
        public TPlayerLevelPayoutDetails playerLevelPayoutDetails;
        public TPlayerLoginDevice playerLoginDevice;
        public TPlayerNotesCell playerNotesCell;
        public TPlayerPokerHandHistory playerPokerHandHistory;
        public TPlayerPositionCell playerPositionCell;
        public TPointsCell pointsCell;
        public TPokerGameRemoteActivitySource pokerGameRemoteActivitySource;
        public TPokerGameStatistics pokerGameStatistics;
        public TPokerTableGroupTags pokerTableGroupTags;
        public TPokerTableStatisticsByPosition pokerTableStatisticsByPosition;
        public TPokerTournamentSettings pokerTournamentSettings;
        public TPokerTournamentStatistics pokerTournamentStatistics;
        public TPokerTournamentStatisticsHistory pokerTournamentStatisticsHistory;
        public TPotCell potCell;
        public TPotWithDeltaCell potWithDeltaCell;
        public TPredefinedAvatarsSettingsPack predefinedAvatarsSettingsPack;
        public TPrizeDistributionRuleParameters prizeDistributionRuleParameters;
        public TProductListItem productListItem;
        public TPromoCodeAlias promoCodeAlias;
        public TPromoCodeAuditLogDetailsView promoCodeAuditLogDetailsView;
        /* информации про выплату бонуса из промокода*/
        public TPromocodePayoutDetails promocodePayoutDetails;
        public TPromotionPayoutDetails promotionPayoutDetails;
        public TPromotionRemoteActivitySource promotionRemoteActivitySource;
        /// <summary>
        /// The field purchaseListItem is typed TPurchase, whose name has no ListItem suffix, unlike
        /// the type of productListItem.
        /// </summary>
        public TPurchase purchaseListItem;
        public TQuickSeatBlockListItem quickSeatBlockListItem;
        /// <summary>
        /// Quick seat filters come as table and tournament variants, each with a List and a Wizard
        /// form.
        /// </summary>
        public TQuickSeatTableListFilter quickSeatTableListFilter;
        public TQuickSeatTableWizardFilter quickSeatTableWizardFilter;
        public TQuickSeatTournamentListFilter quickSeatTournamentListFilter;
        public TQuickSeatTournamentWizardFilter quickSeatTournamentWizardFilter;
        public TRakeCell rakeCell;
        public TRandomBonusReward randomBonusReward;
        public TRandomBonusesDetailsTable randomBonusesDetailsTable;
        public TRandomPrizeBonusSetting randomPrizeBonusSetting;
        public TRandomPrizeOverallExpense randomPrizeOverallExpense;
        public TRemoteGameSettings remoteGameSettings;
        public TResetCurrentCpCountersTriggerAction resetCurrentCpCountersTriggerAction;
        public TRoundNumberCell roundNumberCell;
        public TSbParameters sbParameters;
        public TSclParameters sclParameters;
        public TSearchClanMembersResult searchClanMembersResult;
        public TSeatNumberCell seatNumberCell;
        /// <summary>
        /// Holds the TSetGameClientAppearanceGamesListConfig counterpart of the config type held by
        /// casinoGamesAppearanceConfig.
        /// </summary>
        public TSetGameClientAppearanceGamesListConfig setCasinoGamesAppearanceConfig;
        public TShortFullNewsContent shortFullNewsContent;
        public TSmsProviderAuditLogDetailsView smsProviderAuditLogDetailsView;
        public TSmsProviderListItem smsProviderListItem;
        public TSpanCell spanCell;
        public TSuspiciousPokerGameSession suspiciousPokerGameSession;
        public TSuspiciousPokerHand suspiciousPokerHand;
        public TTable table;
        public TTableGamesStatisticsFilter tableGamesStatisticsFilter;
        public TTableGamesStatisticsFilterView tableGamesStatisticsFilterView;
        public TTakePrizePoolToHouseConfig takePrizePoolToHouseConfig;
        public TTextNewsContent textNewsContent;
        public TTicketBonusesDetailsTable ticketBonusesDetailsTable;
        public TTicketToAllConfig ticketToAllConfig;
        public TTicketToAllStatusDetails ticketToAllStatusDetails;
        public TTicketToSpecificTournamentOverallExpense ticketToSpecificTournamentOverallExpense;
        public TTicketToTournamentSettingsOverallExpense ticketToTournamentSettingsOverallExpense;
        /* параметры бонуса Top Losers */
        public TTltParameters tltParameters;
        public TTotalWinRow totalWinRow;
        public TTournamentOpponentStatisticsDetails tournamentOpponentStatisticsDetails;
        public TTournamentRemoteActivitySource tournamentRemoteActivitySource;
        public TTournamentSettingsTags tournamentSettingsTags;
        public TUpgradeCpLevelOverallExpense upgradeCpLevelOverallExpense;
        public TVerifyPlayerFormContent verifyPlayerFormContent;
        public TViewLinkAuditLogDetails viewLinkAuditLogDetails;
        public TWastedWinCell wastedWinCell;
        public TWinCell winCell;
        public TWinHandsAgainstCombinationMission winHandsAgainstCombinationMission;
        /// <summary>
        /// The field wizard holds a TGameParametersWizard; its short name sorts it last.
        /// </summary>
        public TGameParametersWizard wizard;
    }
}
