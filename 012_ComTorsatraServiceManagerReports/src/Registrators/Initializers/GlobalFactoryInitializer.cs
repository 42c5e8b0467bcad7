/*
 * Builds the table that links business, report and converter types to their transport types, by
 * passing pairs of Type objects to the shared BLObjectsFactory instance. RegisterAll takes no
 * input, has no branches and returns nothing, so each call runs every Register call in the order
 * written. The first argument of each pair is a type from the reporting code, and the second is a
 * type reached through TransportLayer. Many first types share one transport type, such as list,
 * editable, per-player and per-agent variants of the same data. Code that relies on finding these
 * pairs in the factory needs RegisterAll to have run first.
 */
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Accounting.Balance;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Leaderboards.LeaderboardsList;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.ReserveAndTimeoutSettings;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.ReserveAndTimeoutSettings.Transport;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Accounting.CasinoBalance;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Accounting.Summary;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Accounting.Transaction.Transport;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Captcha.History;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.ChargeBacks;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.CreditBacks;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.Deposits;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.ExportWithdrawals;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.CurrencyExchanges;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Clans.Accounting;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Clans.Adjustment;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Clans.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Clans.Common.Transport;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Clans.GameSessions;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Clans.GameTemplates;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Clans.Find.Member.Transport;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Clans.GameTemplates.Transport;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Clans.JoiningRequests;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Clans.Members;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Clans.Settings;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Clans.Settings.Transport;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Clans.Tables.History;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Clans.Tables.History.Transport;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Clans.Transfers;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.BlackList;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.FlatAmount;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.PercentOfDeposit;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.PartOfLbp;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.PlayerGroup;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.OfflinePrize;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.PrizePool;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.RandomPrize;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.RandomPrize.Template;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.Ticket;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.UpgradeCompPointsLevel;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.BonusHistory;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.BonusRewards;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.PromotionUsages;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Promotions.Schedule;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.PlayerAwards;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.BonusRates;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.BonusAbuse;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.BonusAbuse.Transport;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.Cashouts;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.Cashouts.ViewPaymentMean;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CompPoints.Adustment;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CompPoints.Balance;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CompPoints.Exchange;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CompPoints.ExchangeRates;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CompPoints.Settings;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CompPoints.Summary;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CompPoints.EarnSettings;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.PaymentMeans.PrepaidCard.Import;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CurrencyExchangeRates;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.DepositLimits;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.GameBankAdjustments;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.JackpotAdjustments;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Report;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Statistics.Report;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.GameBonusExchanges;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.ImportedData;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.ImportOperations;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Promotions;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Shop.Products;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Shop.Purchases;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.PaymentMeans;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.PaymentSystemSettings;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.PlayerNotificaiton;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.News;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.News.Transport;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.PaymentMeans.PrepaidCard.Transactions;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.PaymentMeans.PrepaidCard.PrepaidCardsList;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.PaymentMeans.PrepaidCard.PrepaidCardsSeries;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.PaymentMeans.PrepaidCard.PrepaidCardsEmission;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Shop.Products.Transport;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.Transactions;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.PromotionalCodes;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.TamperToken;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.WalletExchangeSettings;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.TransactionFeesFromPlayers;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.PromotionalCodes;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Accounting.HouseRevenue;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.PaymentMeans;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Deposits;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.Cashier.PromotionalCodes;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.ActiveTasks;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.Templates.MessageTemplates;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.Cashouts;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.SmsProviders;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.SmsProviders.Transport;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.DepositPage;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CashoutPage;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.DepositPage.Transport;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CashoutPage.Transport;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Initializers
{
    /// <summary>
    /// Concentrates dependency injection information
    /// </summary>
    public static class GlobalFactoryInitializer
    {
        /// <summary>
        /// Registers all business object to transport type mappings
        /// </summary>
        public static void RegisterAll()
        {
			// The factory is read once through its static Instance and kept in a local, so every
			// registration below goes to that same shared object rather than to a new factory per
			// call.
			BLObjectsFactory factory = BLObjectsFactory.Instance;
            // Several first types share TAccCasinoBalance: the casino balance type here, the club
            // games report and balance types on the next two lines, and the clans balance report
            // near the end of the method. The factory therefore has more than one first type
            // pointing at the same transport.
            factory.Register(typeof(BLAccCasinoBalance), typeof(TransportLayer.TAccCasinoBalance));
            factory.Register(typeof(ClubGamesBalanceReport), typeof(TransportLayer.TAccCasinoBalance));
            factory.Register(typeof(BLAccClubGamesBalance), typeof(TransportLayer.TAccCasinoBalance));

            // Chargebacks get a transport of their own, apart from the withdrawal transport that
            // credit backs use just below.
            factory.Register(typeof(BLChargeBack), typeof(TransportLayer.TChargeback));

            // The comp points balance type maps to TAccPlayerCompPointsBalance. The player comp
            // points balance type a few lines down maps to TPlayerBalanceSummary instead, so these
            // two similarly named types are not interchangeable.
            factory.Register(typeof(BLAccCompPointsBalance), typeof(TransportLayer.TAccPlayerCompPointsBalance));
            // Credit backs are registered against TWithdrawal, not against a transport named after
            // credit backs. Any change to TWithdrawal therefore affects this mapping too.
            factory.Register(typeof(BLCreditBack), typeof(TransportLayer.TWithdrawal));
            // Withdrawal exports use TExportWithdrawal, a transport separate from the TWithdrawal
            // used by credit backs on the line above.
            factory.Register(typeof(BLExportWithdrawals), typeof(TransportLayer.TExportWithdrawal));
            factory.Register(typeof(BLDeposit), typeof(TransportLayer.TDeposit));
            // This line and the house revenue line below both target TPlayerBalanceSummary, so two
            // unrelated-looking report types share one summary transport.
            factory.Register(typeof(BLAccPlayerCompPointsBalance), typeof(TransportLayer.TPlayerBalanceSummary));

            factory.Register(typeof(BLPlayerHouseRevenue), typeof(TransportLayer.TPlayerBalanceSummary));
            

            // Accounting summary and black list records each map one-to-one to their own
            // transport.
            factory.Register(typeof(BLAccSummary), typeof(TransportLayer.TAccSummary));
            factory.Register(typeof(BLBlackListRecord), typeof(TransportLayer.TBlackListRecord));
            // The bonus reward settings report and its transport converter on the next line both
            // map to TSetBonusRewardSettings. This report-plus-converter pattern repeats later for
            // slot timeouts, general clan settings and others.
            factory.Register(typeof(BonusRewardSettingsReport), typeof(TransportLayer.TSetBonusRewardSettings));
            factory.Register(typeof(BonusRewardTransportConverter), typeof(TransportLayer.TSetBonusRewardSettings));

            // Comp points exchange has a general type and a player variant that both target
            // TCompPointsExchange. The rate, rate settings, settings, summary and earn settings
            // types after it each have their own transport.
            factory.Register(typeof(BLCompPointsExchange), typeof(TransportLayer.TCompPointsExchange));
            factory.Register(typeof(BLPlayerCompPointsExchange), typeof(TransportLayer.TCompPointsExchange));
            factory.Register(typeof(BLCompPointsExchangeRate), typeof(TransportLayer.TCompPointsExchangeRate));
            factory.Register(typeof(BLCompPointsExchangeRateSettings), typeof(TransportLayer.TCompPointsExchangeRateSettings));
            factory.Register(typeof(BLCompPointsSettings), typeof(TransportLayer.TCompPointsSettings));
            factory.Register(typeof(BLCompPointsSummary), typeof(TransportLayer.TCompPointsSummary));
            factory.Register(typeof(BLCpEarnSettingsItem), typeof(TransportLayer.TCpEarnSettingsItem));
            // These are one-to-one pairs for the prepaid card CSV import result and the currency
            // rate retriever.
            factory.Register(typeof(BLCsvImportPrepaidCardsResult), typeof(TransportLayer.TCsvImportPrepaidCardsResult));
            factory.Register(typeof(BLCurrencyRateRetriver), typeof(TransportLayer.TCurrencyRateRetriver));
            // The deposit bonus setting type and its row type share TDepositBonusSettingsRow, so a
            // single setting and a row of settings use the same transport.
            factory.Register(typeof(BLDepositBonusSetting), typeof(TransportLayer.TDepositBonusSettingsRow));
            factory.Register(typeof(BLDepositBonusSettingsRow), typeof(TransportLayer.TDepositBonusSettingsRow));
            // Three deposit limit types (plain, editable and per-player) all target
            // TDepositLimits. The editable and per-player forms differ only on the business side.
            factory.Register(typeof(BLDepositLimits), typeof(TransportLayer.TDepositLimits));
            factory.Register(typeof(BLDepositLimitsEditable), typeof(TransportLayer.TDepositLimits));
            factory.Register(typeof(BLDepositLimitsForPlayer), typeof(TransportLayer.TDepositLimits));
            // ExchangeRate shares TCurrencyExchangeRate with BLCurrencyExchangeRate, while the row
            // and settings types get transports of their own.
            factory.Register(typeof(BLCurrencyExchangeRate), typeof(TransportLayer.TCurrencyExchangeRate));
            factory.Register(typeof(ExchangeRate), typeof(TransportLayer.TCurrencyExchangeRate));
            factory.Register(typeof(BLCurrencyExchangeRateRow), typeof(TransportLayer.TCurrencyExchangeRateRow));
            factory.Register(typeof(BLCurrencyExchangeRateSettings), typeof(TransportLayer.TCurrencyExchangeRateSettings));
            // Currency exchange has general, per-player and per-agent types, and all three map to
            // TWalletExchange.
            factory.Register(typeof(BLCurrencyExchange), typeof(TransportLayer.TWalletExchange));
            factory.Register(typeof(BLCurrencyExchangeForPlayer), typeof(TransportLayer.TWalletExchange));
            factory.Register(typeof(BLCurrencyExchangeForAgent), typeof(TransportLayer.TWalletExchange));

            // Game bank adjustments and jackpot adjustments both use TGamePotAdjustment, so one
            // transport carries both kinds of pot adjustment.
            factory.Register(typeof(BLGameBankAdjustments), typeof(TransportLayer.TGamePotAdjustment));
            factory.Register(typeof(BLJackpotAdjustments), typeof(TransportLayer.TGamePotAdjustment));

            // The general and per-player payment means list items share TPaymentMeansListItem. The
            // view, select item, property description and property constraints types that follow
            // each have their own transport.
            factory.Register(typeof(BLPaymentMeansListItem), typeof(TransportLayer.TPaymentMeansListItem));
            factory.Register(typeof(BLPlayerPaymentMeansListItem), typeof(TransportLayer.TPaymentMeansListItem));
            factory.Register(typeof(BLPaymentMeansView), typeof(TransportLayer.TPaymentMeansView));
            factory.Register(typeof(BLPaymentMeansSelectItem), typeof(TransportLayer.TPaymentMeansSelectItem));
            factory.Register(typeof(BLPaymentMeansPropertyDescription), typeof(TransportLayer.TPaymentMeansPropertyDescription));
            factory.Register(typeof(BLPaymentMeansPropertyConstraints), typeof(TransportLayer.TPaymentMeansPropertyConstraints));

            // The payment system settings row maps to a report row transport, and the settings
            // object on the next line maps to a separate settings transport. Row and object forms
            // are kept apart here.
            factory.Register(typeof(BLPaymentSystemSettingsRow), typeof(TransportLayer.TPaymentSystemSettingsReportRow));
            factory.Register(typeof(BLPaymentSystemSettings), typeof(TransportLayer.TPaymentSystemSettings));
            // The player notification, its list item and its sending history item each map to
            // their own transport. The history item targets a transport named for sending history.
            factory.Register(typeof(BLPlayerNotification), typeof(TransportLayer.TPlayerNotification));
            factory.Register(typeof(BLPlayerNotificationListItem), typeof(TransportLayer.TPlayerNotificationListItem));
            factory.Register(typeof(BLNotificationHistoryItem), typeof(TransportLayer.TPlayerNotificationSendingHistoryItem));

            // The full news object is registered through its converter type, while news list items
            // and text parameters map directly from their business types.
            factory.Register(typeof(NewsTransportConverter), typeof(TransportLayer.TNews));
            factory.Register(typeof(BLNewsListItem), typeof(TransportLayer.TNewsListItem));
            factory.Register(typeof(BLNewsTextParameter), typeof(TransportLayer.TNewsTextParameter));

            // BLPlayerCashoutRequest is passed to Register twice, first with TAgentCashoutRequest
            // and then with TPlayerCashoutRequest. Both calls reach the factory in this order.
            factory.Register(typeof(BLPlayerCashoutRequest), typeof(TransportLayer.TAgentCashoutRequest));
            factory.Register(typeof(BLPlayerCashoutRequest), typeof(TransportLayer.TPlayerCashoutRequest));
            // Player comp points adjustments map to the general TAdjustment transport.
            factory.Register(typeof(BLPlayerCompPointsAdjustments), typeof(TransportLayer.TAdjustment));

            // Prepaid cards and prepaid card series each have a general type and a per-agent type
            // that share one transport. Transactions, creation results and the activation and
            // assignment check results each have their own transport.
            factory.Register(typeof(BLPrepaidCard), typeof(TransportLayer.TPrepaidCard));
            factory.Register(typeof(BLPrepaidCardForAgent), typeof(TransportLayer.TPrepaidCard));
            factory.Register(typeof(BLPrepaidCardsSeries), typeof(TransportLayer.TPrepaidCardsSeries));
            factory.Register(typeof(BLPrepaidCardsSeriesForAgent), typeof(TransportLayer.TPrepaidCardsSeries));
            factory.Register(typeof(BLPrepaidCardTransaction), typeof(TransportLayer.TPrepaidCardTransaction));
            factory.Register(typeof(BLCreatePrepaidCardsResult), typeof(TransportLayer.TCreatePrepaidCardsResult));
            factory.Register(typeof(BLPrepaidCardsActivationCheckResult), typeof(TransportLayer.TPrepaidCardsActivationCheckResult));
            factory.Register(typeof(BLPrepaidCardsAssignmentCheckResult), typeof(TransportLayer.TPrepaidCardsAssignmentCheckResult));
            // BLTemplate and the editable email template both target TEmailTemplate. Validation
            // errors for email templates have a separate transport.
            factory.Register(typeof(BLTemplate), typeof(TransportLayer.TEmailTemplate));
            factory.Register(typeof(BLEmailTemplateEditable), typeof(TransportLayer.TEmailTemplate));
            factory.Register(typeof(BLEmailTemplateValidationErrors), typeof(TransportLayer.TEmailTemplateValidationErrors));
            // BLTransaction maps to TTransaction. The transaction converter registered near the
            // end of the method targets a different transport, TAccTransaction.
            factory.Register(typeof(BLTransaction), typeof(TransportLayer.TTransaction));

            // Four first types point at TPromoCodeListItem: the plain list item, the agent and
            // affiliate variants, and BLPromoCodeName two lines down. Only BLPromoCode maps to the
            // full TPromoCode.
            factory.Register(typeof(BLPromoCodeListItem), typeof(TransportLayer.TPromoCodeListItem));
            factory.Register(typeof(BLPromoCodeListItemForAgent), typeof(TransportLayer.TPromoCodeListItem));
            factory.Register(typeof(BLPromoCodeListItemForAffiliate), typeof(TransportLayer.TPromoCodeListItem));
            factory.Register(typeof(BLPromoCode), typeof(TransportLayer.TPromoCode));
            factory.Register(typeof(BLPromoCodeName), typeof(TransportLayer.TPromoCodeListItem));

            // Player and agent balances use separate transports. Wallet settings and their
            // editable form share TWalletSettings, and user wallets map to TUserWallets.
            factory.Register(typeof(BLPlayerBalance), typeof(TransportLayer.TPlayerBalance));
            factory.Register(typeof(BLAgentBalance), typeof(TransportLayer.TAgentBalance));
            factory.Register(typeof(BLWalletSettings), typeof(TransportLayer.TWalletSettings));
            factory.Register(typeof(BLWalletSettingsEditable), typeof(TransportLayer.TWalletSettings));
            factory.Register(typeof(BLUserWallets), typeof(TransportLayer.TUserWallets));
            
            // The tamper token, active query and transaction fee types follow. The
            // fee-from-players type and its per-player variant share TTransactionFee, while
            // BLTransactionFees maps to the plural TTransactionFees.
            factory.Register(typeof(BLTamperToken), typeof(TransportLayer.TTamperToken));
            factory.Register(typeof(BLActiveQuery), typeof(TransportLayer.TActiveQuery));
            factory.Register(typeof(BLTransactionFeeFromPlayers), typeof(TransportLayer.TTransactionFee));
            factory.Register(typeof(BLTransactionFeeFromPlayersForPlayer), typeof(TransportLayer.TTransactionFee));
            factory.Register(typeof(BLTransactionFees), typeof(TransportLayer.TTransactionFees));
            
            // The slot timeouts settings report and its converter both target
            // TSlotPoolTimeoutsSettings, the same report-plus-converter pairing used for bonus
            // reward settings.
            factory.Register(typeof(SlotTimeoutsSettingsReport), typeof(TransportLayer.TSlotPoolTimeoutsSettings));
            factory.Register(typeof(SlotTimeoutsSettingsTransportConverter), typeof(TransportLayer.TSlotPoolTimeoutsSettings));
            // Requested reports map to TRequestedReport. The statistics report maps to
            // TPlayerStatisticsSettings, a settings transport rather than a report transport.
            factory.Register(typeof(BLRequestedReport), typeof(TransportLayer.TRequestedReport));
            factory.Register(typeof(BLStatisticsReport), typeof(TransportLayer.TPlayerStatisticsSettings));
            // Promo bonuses, game bonus exchanges and promo bonus history each have a player
            // variant that shares its transport with the general type. These are spread over the
            // next lines: game bonus exchanges come first, then the player promo bonus, then the
            // history types.
            factory.Register(typeof(BLPromoBonus), typeof(TransportLayer.TPromoBonus));
            factory.Register(typeof(BLGameBonusExchanges), typeof(TransportLayer.TGameBonusExchange));
            factory.Register(typeof(BLGameBonusForPlayerExchanges), typeof(TransportLayer.TGameBonusExchange));
            factory.Register(typeof(BLPromoBonusForPlayer), typeof(TransportLayer.TPromoBonus));
            factory.Register(typeof(BLPromoUsage), typeof(TransportLayer.TPromoUsage));
            factory.Register(typeof(BLPromoBonusHistoryRecord), typeof(TransportLayer.TPromoBonusHistoryRecord));
            factory.Register(typeof(BLPromoBonusHistoryForPlayer), typeof(TransportLayer.TPromoBonusHistoryRecord));
            // Data import batches and CSV data map one-to-one, followed by the promotion list
            // item, the promotion and its schedule.
            factory.Register(typeof(BLDataImportBatch), typeof(TransportLayer.TDataImportBatch));
            factory.Register(typeof(BLCsvData), typeof(TransportLayer.TCsvData));
            factory.Register(typeof(BLPromotionsListItem), typeof(TransportLayer.TPromotionsListItem));
            factory.Register(typeof(BLPromotion), typeof(TransportLayer.TPromotion));
            factory.Register(typeof(BLPromotionSchedule), typeof(TransportLayer.TPromotionSchedule));
		    // The contest participant report for players maps to TContestParticipant.
		    factory.Register(typeof(ContestParticipantForPlayerReport), typeof(TransportLayer.TContestParticipant));
            
            

            // Medals and medal list items use separate transports. Player awards and the
            // per-player award type share TPlayerAward.
            factory.Register(typeof(BLMedal), typeof(TransportLayer.TMedal));
            factory.Register(typeof(BLMedalListItem), typeof(TransportLayer.TMedalsListItem));
            factory.Register(typeof(BLPlayerAward), typeof(TransportLayer.TPlayerAward));
            factory.Register(typeof(BLPlayerAwardForPlayer), typeof(TransportLayer.TPlayerAward));

            //captcha
            factory.Register(typeof(BLCaptchaHistory), typeof(TransportLayer.TCaptchaHistory));

            //clans
            factory.Register(typeof(GeneralClansSettingsTransportConverter), typeof(TransportLayer.TGeneralClansSettings));
            // This report and the converter on the line above both map to TGeneralClansSettings.
            factory.Register(typeof(GeneralClansSettingsReport), typeof(TransportLayer.TGeneralClansSettings));
            
            // Clan list, joining requests, clan summary info and members each map from a report
            // type to its own transport. The full clan object is registered through
            // ClanTransportConverter.
            factory.Register(typeof(ClanListReport), typeof(TransportLayer.TClanListItem));
            factory.Register(typeof(JoiningRequestReport), typeof(TransportLayer.TClanJoiningRequest));
            factory.Register(typeof(ClanInfoReport), typeof(TransportLayer.TClanSummaryInfo));
            factory.Register(typeof(MemberReport), typeof(TransportLayer.TClanMember));
            factory.Register(typeof(ClanTransportConverter), typeof(TransportLayer.TClan));
            // This run of bonus setting types (flat amount, percent of deposit, tickets, level
            // upgrade, LBP share, offline prize, the two prize pool modes, group include/exclude
            // and random prize) maps one-to-one. Each type gets its own transport, with none
            // shared.
            factory.Register(typeof(BLFlatAmountBonusSetting), typeof(TransportLayer.TFlatAmountBonusSetting));
            factory.Register(typeof(BLPercentOfDepositBonusSetting), typeof(TransportLayer.TPercentOfDepositBonusSetting));
            factory.Register(typeof(BLTicketBonusSetting), typeof(TransportLayer.TTicketBonusSetting));
            factory.Register(typeof(BLSpecificTicketBonusSetting), typeof(TransportLayer.TSpecificTicketBonusSetting));
            factory.Register(typeof(BLUpgradeCpLevelBonusSetting), typeof(TransportLayer.TUpgradeCpLevelBonusSetting));
            factory.Register(typeof(BLPartOfLbpBonusSetting), typeof(TransportLayer.TPartOfLbpBonusSetting));
            factory.Register(typeof(BLOfflinePrizeBonusSetting), typeof(TransportLayer.TOfflinePrizeBonusSetting));
            factory.Register(typeof(BLPrizePoolProportionalToLbpBonusSetting), typeof(TransportLayer.TPrizePoolProportionalToLbpBonusSetting));
			factory.Register(typeof(BLPrizePoolEquallyBonusSetting), typeof(TransportLayer.TPrizePoolEquallyBonusSetting));
            factory.Register(typeof(BLIncludeToGroupBonusSetting), typeof(TransportLayer.TIncludeToGroupBonusSetting));
            factory.Register(typeof(BLExcludeFromGroupBonusSetting), typeof(TransportLayer.TExcludeFromGroupBonusSetting));
            factory.Register(typeof(BLRandomPrizeBonusSetting), typeof(TransportLayer.TRandomPrizeBonusSetting));

            //clan tables
            factory.Register(typeof(ClanGameTemplatesReport), typeof(TransportLayer.TClanGameTemplateListItem));
            // Clan table history is registered against TPokerTable and clan game sessions against
            // TPokerSession, so clan reports reuse the poker transports. The clan table settings
            // converter gets a clan-specific transport.
            factory.Register(typeof(ClanTablesHistoryReport), typeof(TransportLayer.TPokerTable));
            factory.Register(typeof(ClanTableSettingsTransportConverter), typeof(TransportLayer.TClanTableSettings));
            factory.Register(typeof(ClanGameSessionReport), typeof(TransportLayer.TPokerSession));

            // Both clan games balance report types share TAccClanBalance.
            factory.Register(typeof(AccClansGamesBalanceReport), typeof(TransportLayer.TAccClanBalance));
            factory.Register(typeof(ClansGamesBalanceReport), typeof(TransportLayer.TAccClanBalance));

            // The game template converter targets the full TClanGameTemplate. Earlier, the
            // template report maps to the list item transport TClanGameTemplateListItem.
            factory.Register(typeof(ClanGameTemplateTransportConverter), typeof(TransportLayer.TClanGameTemplate));
            factory.Register(typeof(ClanTransferReport), typeof(TransportLayer.TClanTransfer));
            factory.Register(typeof(ClanAdjustmentsReport), typeof(TransportLayer.TClanAdjustment));
            // The clans balance report targets TAccCasinoBalance, the same transport as the casino
            // and club games balance types at the top of the method, not the TAccClanBalance used
            // two lines above.
            factory.Register(typeof(AccClansBalanceReport), typeof(TransportLayer.TAccCasinoBalance));
            // The clan member search converter maps to a search result transport,
            // TSearchClanMembersResult, rather than to TClanMember.
            factory.Register(typeof(FindClanMemberResultTransportConverter), typeof(TransportLayer.TSearchClanMembersResult));

            // Products, purchases, SMS providers, deposit page settings and cashout page settings
            // each map a list or report type to a row or list item transport. The converter maps
            // to the full object transport.
            factory.Register(typeof(ProductReport), typeof(TransportLayer.TProductListItem));
            factory.Register(typeof(ProductTransportConverter), typeof(TransportLayer.TProduct));
            factory.Register(typeof(PurchaseReport), typeof(TransportLayer.TPurchase));
            // The random prize template is registered only through its converter, with no separate
            // list report type here.
            factory.Register(typeof(RandomPrizeTemplateTransportConverter), typeof(TransportLayer.TRandomPrizeTemplate));
            factory.Register(typeof(SmsProviderReport), typeof(TransportLayer.TSmsProviderListItem));
            factory.Register(typeof(SmsProviderTransportConverter), typeof(TransportLayer.TSmsProvider));

            // The accounting transaction and operation converters target the accounting transports
            // TAccTransaction and TAccOperation. These are separate from the TTransaction used by
            // BLTransaction.
            factory.Register(typeof(TransactionTransportConverter), typeof(TransportLayer.TAccTransaction));
            factory.Register(typeof(OperationTransportConverter), typeof(TransportLayer.TAccOperation));
            
            // For deposit page settings the converter is registered before the report, and for
            // cashout page settings after it. Each of the four first types is distinct, so every
            // pair is its own registration.
            factory.Register(typeof(DepositPageSettingsTransportConverter), typeof(TransportLayer.TDepositPageSettings));
            factory.Register(typeof(DepositPageSettingsReport), typeof(TransportLayer.TDepositPageSettingsReportRow));
            factory.Register(typeof(CashoutPageSettingsReport), typeof(TransportLayer.TCashoutPageSettingsReportRow));
            factory.Register(typeof(CashoutPageSettingsTransportConverter), typeof(TransportLayer.TCashoutPageSettings));
        }
    }
}
