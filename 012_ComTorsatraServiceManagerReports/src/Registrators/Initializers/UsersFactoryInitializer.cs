/*
 * Pairs report-side types from the Reports namespaces with TransportLayer types by passing each
 * pair to the Register method of the shared BLObjectsFactory instance. The only member,
 * RegisterAll, holds no state of its own: it reads the factory once and makes a flat run of
 * Register calls, each taking two Type objects written with typeof. The pairing is many-to-many:
 * one transport type can be paired with several report types, and one report type can be paired
 * with more than one transport type. Whatever Register keeps lives inside the factory object.
 */
namespace Com.Torsatra.ServiceManager.Reports.Registrators.Initializers
{
    using Com.Torsatra.ServiceManager.CommManagers;

    /// <summary>
    /// Entry point for objects initialization
    /// </summary>
    public static class UsersFactoryInitializer
    {
        /// <summary>
        /// Takes no arguments and returns nothing; the body has no branches, loops or checks, so
        /// every call runs with the same fixed pairs, in the written order, each time the method is
        /// invoked. Nothing stops a second invocation, and that would pass every pair to Register
        /// again. A report type or transport type not named in this list is never handed to the
        /// factory by this method.
        /// </summary>
        public static void RegisterAll()
        {
            // Reads BLObjectsFactory.Instance once into a local, so every Register call below goes
            // to that one object reference, even if the property were to return something
            // different on a later read.
            BLObjectsFactory f = BLObjectsFactory.Instance;
            // In each call the first argument comes from a Reports namespace and the second from
            // TransportLayer. Because the enclosing namespace is written as one dotted name, a
            // qualified name starting with Reports binds by searching outward through the
            // enclosing namespaces, so here it reaches Com.Torsatra.ServiceManager.Reports unless
            // a nearer namespace defines a member named Reports. typeof is resolved at compile
            // time, so a renamed or moved type fails the build rather than this call.
            f.Register(typeof(Reports.Users.Webmaster.Cashier.AffiliateRevenueAdjustments.BLAccAffAdjustment), typeof(TransportLayer.TWebmasterAdjustment));
            // Report and transport names often do not match, as with BLAccAffiliateChargeback and
            // TWebmasterChargeback, so a pair cannot be worked out from naming alone and has to be
            // read from this list.
            f.Register(typeof(Reports.Users.Webmaster.Cashier.Chargebacks.BLAccAffiliateChargeback), typeof(TransportLayer.TWebmasterChargeback));
            f.Register(typeof(Reports.Users.Webmaster.Accounting.AffiliateExpenses.BLAccAffiliateExpense), typeof(TransportLayer.TAccAffiliateExpense));
            f.Register(typeof(Reports.Users.Webmaster.Accounting.AffiliateBalance.BLAccAffiliatesWebmasterPayments), typeof(TransportLayer.TAccAffiliatesWebmasterPayments));
            // The player cash and bonus adjustment types registered here share their transport
            // types with BLPlayerCashAdjustment and BLPlayerBonusAdjustment further down, which
            // use TBalanceAdjustment and TAdjustment as well.
            f.Register(typeof(Reports.Users.Player.Cashier.CashAdjustments.BLAccBalanceAdjustment), typeof(TransportLayer.TBalanceAdjustment));
            f.Register(typeof(Reports.Users.Player.Cashier.BonusAdjustment.BLAccBonusAdjustments), typeof(TransportLayer.TAdjustment));
            // BLAccessRules and BLAccessRuleSettings are two separate report types that are both
            // paired with TUserAccessRule, an example of one transport type being named for
            // several report types.
            f.Register(typeof(Reports.Users.Common.Rules.BLAccessRules), typeof(TransportLayer.TUserAccessRule));
            f.Register(typeof(Reports.Users.Common.Rules.BLAccessRuleSettings), typeof(TransportLayer.TUserAccessRule));
            f.Register(typeof(Reports.Users.Player.Cashier.FraudPlayers.BLAccFraudPlayers), typeof(TransportLayer.TAccFraudPlayers));
            f.Register(typeof(Reports.Users.Player.Cashier.GameBonus.BLGameBonus), typeof(TransportLayer.TGameBonus));
            f.Register(typeof(Reports.Users.Player.FraudControl.IovationSettings.BLIovationSettings), typeof(TransportLayer.TIovationSettings));
            // TAccBalanceRow is named three times in this method: for player balance here, for
            // agents balance, and for simulator strategy balance, each with a different report
            // type.
            f.Register(typeof(Reports.Users.Player.Accounting.PlayersBalance.BLAccPlayerBalance), typeof(TransportLayer.TAccBalanceRow));
            // The admin group pairs administrators, access roles, an editable administrator type
            // and the permissions config, each with its own transport type.
            f.Register(typeof(Reports.Users.Admin.Administrators.BLAdmin), typeof(TransportLayer.TAdmin));
            f.Register(typeof(Reports.Users.Admin.AccessRoles.BLAdminAccessRole), typeof(TransportLayer.TAdminAccessRole));
            f.Register(typeof(Reports.Users.Admin.Administrators.BLAdminEditable), typeof(TransportLayer.TAdminForEdit));
            f.Register(typeof(Reports.Users.Admin.Common.BLAdminPermissionsConfig), typeof(TransportLayer.TAdminPermissionsConfig));
            f.Register(typeof(Reports.Users.Player.Sucpicious.AffiliateLinks.BLAffiliateAnalizerRecord), typeof(TransportLayer.TWebmasterAnalizerRecord));
            // TAffiliateMoneyParameter and TAffiliatePercentParameter each appear with several
            // report types. The money parameter is used three times and the percent parameter four
            // times, counting the agent revenue settings and the default affiliate percents below.
            f.Register(typeof(Reports.Users.Common.Referring.BLAffiliateMoneyParameter), typeof(TransportLayer.TAffiliateMoneyParameter));
            f.Register(typeof(Reports.Users.Common.Referring.BLAffiliatePercentParameter), typeof(TransportLayer.TAffiliatePercentParameter));
            // BLAffPercents is registered twice in a row with two different transport types, the
            // money parameter here and the percent parameter on the next line. This shows that one
            // report type can be paired with more than one transport type.
            f.Register(typeof(Reports.Users.Webmaster.Settings.AffiliatePercents.BLAffPercents), typeof(TransportLayer.TAffiliateMoneyParameter));
            f.Register(typeof(Reports.Users.Webmaster.Settings.AffiliatePercents.BLAffPercents), typeof(TransportLayer.TAffiliatePercentParameter));
            // Three agent report types, the balance adjustment, revenue adjustment and agent
            // adjustment, are all paired with the single transport type TAgentAdjustment.
            f.Register(typeof(Reports.Users.Agent.Cashier.BalanceAdjustments.BLAgentAdjustment), typeof(TransportLayer.TAgentAdjustment));
            f.Register(typeof(Reports.Users.Agent.Cashier.AgentRevenueAdjustments.BLAgentAdjustmentRevenue), typeof(TransportLayer.TAgentAdjustment));
            f.Register(typeof(Reports.Users.Agent.Cashier.BalanceAdjustments.BLAgentBalanceAdjustment), typeof(TransportLayer.TAgentAdjustment));
            f.Register(typeof(Reports.Users.Agent.Accounting.Summary.BLAgentBalanceSummary), typeof(TransportLayer.TAgentBalanceSummary));
            f.Register(typeof(Reports.Users.Agent.Referring.Common.BLAgentCampaign), typeof(TransportLayer.TAgentCampaign));
            f.Register(typeof(Reports.Users.Agent.Cashier.Cashouts.BLAgentCashout), typeof(TransportLayer.TAgentCashoutRequest));
            f.Register(typeof(Reports.Users.Agent.Cashier.Chargebacks.BLAgentChargebackForReferredPlayer), typeof(TransportLayer.TAgentChargeback));
            // An agent creditback is paired with TWithdrawal, the transport type that
            // BLPlayerCreditBacks also uses later. The same kind of sharing holds for TDeposit and
            // TDetailedTransactionHistory on the next two lines.
            f.Register(typeof(Reports.Users.Agent.Cashier.Creditbacks.BLAgentCreditback), typeof(TransportLayer.TWithdrawal));
            f.Register(typeof(Reports.Users.Agent.Cashier.Deposits.BLAgentDeposit), typeof(TransportLayer.TDeposit));
            f.Register(typeof(Reports.Users.Agent.Cashier.DetailedTransactionHistory.BLAgentDetailedTransactionHistory), typeof(TransportLayer.TDetailedTransactionHistory));
            f.Register(typeof(Reports.Users.Agent.IpHistory.BLAgentIpHistory), typeof(TransportLayer.TAgentIpHistory));
            // Both the general agent payment report and its ForAgent variant map to
            // TAgentRevenuePayment. The same ForAgent or ForPlayer pattern recurs below for nested
            // balances, summaries, transfers and captcha rows.
            f.Register(typeof(Reports.Users.Agent.Cashier.AgentsPayments.BLAgentPayment), typeof(TransportLayer.TAgentRevenuePayment));
            f.Register(typeof(Reports.Users.Agent.Cashier.AgentsPayments.BLAgentPaymentForAgent), typeof(TransportLayer.TAgentRevenuePayment));
            // Pairs the agent permissions group report type with TPermissionsGroup.
            f.Register(typeof(Reports.Users.Agent.PermissionsControl.BLAgentPermissionsGroup), typeof(TransportLayer.TPermissionsGroup));
            f.Register(typeof(Reports.Users.Agent.PermissionsControl.BLAgentPermissionsGroup), typeof(TransportLayer.TPermissionsGroup));
            f.Register(typeof(Reports.Users.Agent.PersonalInfo.BLAgentPersonal), typeof(TransportLayer.TAgentPersonal));
            f.Register(typeof(Reports.Users.Agent.Referring.ReferredAgents.BLAgentReferredAgent), typeof(TransportLayer.TAgentRevenueFromAgents));
            f.Register(typeof(Reports.Users.Agent.Referring.ReferredPlayers.BLAgentReferredPlayer), typeof(TransportLayer.TReferredPlayersItem));
            f.Register(typeof(Reports.Users.Agent.Referring.RevenueFromPlayersGame.BLAgentRevenuePlayersGame), typeof(TransportLayer.TGameRevenueFromPlayersItem));
            // TRegistrationSettings is named four times in this method: for agent, player and
            // webmaster registration settings and for the common BLEditRegistrationSettings type.
            f.Register(typeof(Reports.Users.Agent.Settings.Registration.BLAgentRegistrationSettings), typeof(TransportLayer.TRegistrationSettings));
            // BLAgentRevenueSettings is paired with two transport types, the percent parameter
            // here and TAffiliatePlayerGroupParameter on the next line. Its editable counterpart
            // is paired with TAgentRevenueSettings instead.
            f.Register(typeof(Reports.Users.Agent.Settings.RevenueSettings.BLAgentRevenueSettings), typeof(TransportLayer.TAffiliatePercentParameter));
            f.Register(typeof(Reports.Users.Agent.Settings.RevenueSettings.BLAgentRevenueSettings), typeof(TransportLayer.TAffiliatePlayerGroupParameter));
            f.Register(typeof(Reports.Users.Agent.Settings.RevenueSettings.BLAgentRevenueSettingsEditable), typeof(TransportLayer.TAgentRevenueSettings));
            f.Register(typeof(Reports.Users.Agent.Statistics.RevenueSummary.BLAgentRevenueSummary), typeof(TransportLayer.TAgentRevenueSummary));
            f.Register(typeof(Reports.Users.Agent.Accounting.AgentsBalance.BLAgentsBalance), typeof(TransportLayer.TAccBalanceRow));
            f.Register(typeof(Reports.Users.Agent.Accounting.AgentsExpenses.BLAgentsExpense), typeof(TransportLayer.TAccAgentExpense));
            // The agent nested balance types share TAccUserBalance with the prepaid card balance
            // types, which are registered from a Reports.Global namespace further down.
            f.Register(typeof(Reports.Users.Agent.Accounting.AgentsNestedBalance.BLAgentsNestedBalance), typeof(TransportLayer.TAccUserBalance));
            f.Register(typeof(Reports.Users.Agent.Accounting.AgentsNestedBalance.BLAgentsNestedBalanceForAgent), typeof(TransportLayer.TAccUserBalance));
            f.Register(typeof(Reports.Users.Agent.Statistics.AgentsStatistics.BLAgentsStatistics), typeof(TransportLayer.TAgentStatistics));
            f.Register(typeof(Reports.Users.Agent.SummaryInfo.BLAgentSummaryInfo), typeof(TransportLayer.TAgentSummaryInfo));
            f.Register(typeof(Reports.Users.Agent.Cashier.Summary.BLAgentWallet), typeof(TransportLayer.TAgentWallet));
            // The cashout means and player cashout tax info types are taken from the
            // Agent.Cashier.Cashouts namespace. BLPlayerCashoutMean is also taken from that
            // namespace further down.
            f.Register(typeof(Reports.Users.Agent.Cashier.Cashouts.BLAvailableCashoutMeans), typeof(TransportLayer.TAvailableCashoutMeans));
            f.Register(typeof(Reports.Users.Agent.Cashier.Cashouts.BLPlayerCashoutTaxInfo), typeof(TransportLayer.TPlayerCashoutTaxInfo));
            // Not every first argument carries the BL prefix. Report and converter classes such as
            // CustomAvatarsReport are passed in the same way, and this method does not treat them
            // any differently.
            f.Register(typeof(Reports.Users.Player.Avatars.Custom.CustomAvatarsReport), typeof(TransportLayer.TAvatar));
            // The audit log record types come from two namespaces, Reports.Common and the player
            // Sucpicious branch, and both are paired with TAuditLogRecord.
            f.Register(typeof(Reports.Common.AuditLog.BLAuditLogRecord), typeof(TransportLayer.TAuditLogRecord));
            f.Register(typeof(Reports.Users.Player.Sucpicious.AuditLog.BLPlayerAuditLogRecord), typeof(TransportLayer.TAuditLogRecord));
            f.Register(typeof(Reports.Users.Player.Sucpicious.BlackList.BLBlackListAnalizerRecord), typeof(TransportLayer.TBlackListAnalizerRecord));
            // The mass bonus list record is paired with TMailingListRecord, the same transport
            // type that BLMailingListRecord uses later.
            f.Register(typeof(Reports.Users.Player.Tools.MassBonusList.BLBonusListRecord), typeof(TransportLayer.TMailingListRecord));
            f.Register(typeof(Reports.Users.Bot.SummaryInfo.BLBotsList), typeof(TransportLayer.TBotSummaryInfo));
            f.Register(typeof(Reports.Users.Player.Sucpicious.Payout_Bet.BLBPAnalizerRecord), typeof(TransportLayer.TBPAnalizerRecord));
            // BLBlackListRecordType is paired with two transport types. The second,
            // TBlackListAnalizerRecord, is also paired with BLBlackListAnalizerRecord earlier.
            f.Register(typeof(Reports.Users.Player.SummaryInfo.Status.BLBlackListRecordType), typeof(TransportLayer.TBlackListRecord));
            f.Register(typeof(Reports.Users.Player.SummaryInfo.Status.BLBlackListRecordType), typeof(TransportLayer.TBlackListAnalizerRecord));
            // A player levels converter and BLCompPointsLevelsReport are registered next to each
            // other with different transport types, TCompPointsLevel and TCompPointsLevelListItem,
            // with the Global cashier PeriodicCounter registered between them.
            f.Register(typeof(Reports.Users.Player.LevelsControl.PlayerLevels.Transport.PlayerLevelsTransportConverter), typeof(TransportLayer.TCompPointsLevel));
            f.Register(typeof(Reports.Global.Cashier.Settings.Counters.PeriodicCounter), typeof(TransportLayer.TPeriodicCounter));
            f.Register(typeof(Reports.Users.Player.LevelsControl.PlayerLevels.BLCompPointsLevelsReport), typeof(TransportLayer.TCompPointsLevelListItem));
            // Pairs CSV import results for bots and players, along with the common CSV validation
            // result, with their own transport types.
            f.Register(typeof(Reports.Users.Bot.Import.BLCsvImportBotsResult), typeof(TransportLayer.TCsvImportBotsResult));
            f.Register(typeof(Reports.Users.Player.Import.BLCsvImportPlayersResult), typeof(TransportLayer.TCsvImportPlayersResult));
            f.Register(typeof(Reports.Users.Player.Import.BLCsvImportPlayersResult), typeof(TransportLayer.TCsvImportPlayersResult));
            f.Register(typeof(Reports.Users.Common.UploadCSVFile.BLCsvValidationResult), typeof(TransportLayer.TCsvValidationResult));
            f.Register(typeof(Reports.Users.Common.UploadCSVFile.BLCsvValidationResult), typeof(TransportLayer.TCsvValidationResult));
            // BLDefaultAffiliatePercents uses the same two-pair pattern as BLAffPercents, pairing
            // with both the money and the percent parameter types.
            f.Register(typeof(Reports.Users.Webmaster.Settings.AffiliatePercents.BLDefaultAffiliatePercents), typeof(TransportLayer.TAffiliateMoneyParameter));
            f.Register(typeof(Reports.Users.Webmaster.Settings.AffiliatePercents.BLDefaultAffiliatePercents), typeof(TransportLayer.TAffiliatePercentParameter));
            f.Register(typeof(Reports.Users.Player.Sucpicious.Deposits.BLDepositAnalizerRecord), typeof(TransportLayer.TPlayerDeposit));
            f.Register(typeof(Reports.Users.Player.PersonalInfo.BLFace), typeof(TransportLayer.TFace));
            // The bans list and its per-player variant share TBan. The ban and unban error types
            // each have a transport type of their own.
            f.Register(typeof(Reports.Users.Player.FraudControl.BanList.BLBansList), typeof(TransportLayer.TBan));
            f.Register(typeof(Reports.Users.Player.FraudControl.BanList.BLBansListForPlayer), typeof(TransportLayer.TBan));
            f.Register(typeof(Reports.Users.Player.FraudControl.BanList.BLBanError), typeof(TransportLayer.TBanError));
            f.Register(typeof(Reports.Users.Player.FraudControl.BanList.BLUnbanError), typeof(TransportLayer.TUnbanError));
            // Pairs the result of looking up a user by login, from Reports.Common.FindObjects,
            // with TGetUserByLoginResult.
            f.Register(typeof(Reports.Common.FindObjects.User.BLGetUserByLoginResult), typeof(TransportLayer.TGetUserByLoginResult));
            // BLGameRestriction and BaseGameRestrictionEditableTransportConverter are each paired
            // with both TGameRestriction and TLimitsOnPokerSessionsGameRestriction, which makes
            // four calls for two report types.
            f.Register(typeof(Reports.Users.Player.GameRestrictions.BLGameRestriction), typeof(TransportLayer.TGameRestriction));
            f.Register(typeof(Reports.Users.Player.GameRestrictions.BLGameRestriction), typeof(TransportLayer.TLimitsOnPokerSessionsGameRestriction));
            f.Register(typeof(Reports.Users.Player.GameRestrictions.BaseGameRestrictionEditableTransportConverter), typeof(TransportLayer.TGameRestriction));
            f.Register(typeof(Reports.Users.Player.GameRestrictions.BaseGameRestrictionEditableTransportConverter), typeof(TransportLayer.TLimitsOnPokerSessionsGameRestriction));
            f.Register(typeof(Reports.Users.Player.Tools.PlayerMailingList.BLMailingListRecord), typeof(TransportLayer.TMailingListRecord));
            f.Register(typeof(Reports.Users.Common.MailingList.BLMailingListRecordState), typeof(TransportLayer.TMailingListRecordState));
            f.Register(typeof(Reports.Users.Player.MonthlySpend.BLMonthlySpendRecord), typeof(TransportLayer.TMonthlySpendRecord));
            f.Register(typeof(Reports.Users.Player.Statistics.OnlinePlayers.BLOnlinePlayer), typeof(TransportLayer.TOnlinePlayer));
            f.Register(typeof(Reports.Users.Player.SummaryInfo.Status.BLOpenCashoutInfo), typeof(TransportLayer.TOpenCashoutInfo));
            // BLPlayer from Reports.Users.Common is paired with TPlayer. The equally general
            // BLUser is paired with TUser near the end of the list.
            f.Register(typeof(Reports.Users.Common.BLPlayer), typeof(TransportLayer.TPlayer));
            f.Register(typeof(Reports.Users.Player.Sucpicious.PlayerLinks.BLPlayerAnalizerRecord), typeof(TransportLayer.TPlayerAnalizerRecord));
            f.Register(typeof(Reports.Users.Player.Accounting.SummaryBalance.BLPlayerBalanceSummary), typeof(TransportLayer.TPlayerBalanceSummary));
            f.Register(typeof(Reports.Users.Player.Cashier.BonusAdjustment.BLPlayerBonusAdjustment), typeof(TransportLayer.TAdjustment));
            f.Register(typeof(Reports.Users.Player.Cashier.CashAdjustments.BLPlayerCashAdjustment), typeof(TransportLayer.TBalanceAdjustment));
            // BLPlayerCashoutMean is taken from the Agent cashouts namespace even though the
            // player-side cashier types nearby come from the Player branch.
            f.Register(typeof(Reports.Users.Agent.Cashier.Cashouts.BLPlayerCashoutMean), typeof(TransportLayer.TCashoutMean));
            f.Register(typeof(Reports.Users.Player.Cashier.ChargeBacks.BLPlayerChargeBack), typeof(TransportLayer.TChargeback));
            f.Register(typeof(Reports.Users.Player.Additional.Comments.BLPlayerComment), typeof(TransportLayer.TPlayerComment));
            f.Register(typeof(Reports.Users.Player.Cashier.CreditBacks.BLPlayerCreditBacks), typeof(TransportLayer.TWithdrawal));
            f.Register(typeof(Reports.Users.Player.Cashier.Deposits.BLPlayerDeposit), typeof(TransportLayer.TDeposit));
            f.Register(typeof(Reports.Users.Player.Settings.BonusRates.BLPlayerDepositBonusSetting), typeof(TransportLayer.TDepositBonusSettingsRow));
            f.Register(typeof(Reports.Users.Player.Cashier.DetailedTransactionHistory.BLPlayerDetailedTransactionHistory), typeof(TransportLayer.TDetailedTransactionHistory));
            f.Register(typeof(Reports.Users.Player.DisconnectionProtection.BLPlayerDisconnectionProtectionSetup), typeof(TransportLayer.TPlayerDisconnectionProtectionSetup));
            // The fraud control settings come in read and editable forms. The failed login and
            // suspicion settings pair both forms with one transport type, as the inactivity
            // settings and transfer limits do further down.
            f.Register(typeof(Reports.Users.Player.FraudControl.BlackLabel.BLBlackLableSettings), typeof(TransportLayer.TBlackLabelSettings));
            f.Register(typeof(Reports.Users.Player.FraudControl.FailedLogin.BLFailedLoginSettings), typeof(TransportLayer.TFailedLoginSettings));
            f.Register(typeof(Reports.Users.Player.FraudControl.FailedLogin.BLFailedLoginEditable), typeof(TransportLayer.TFailedLoginSettings));
            f.Register(typeof(Reports.Users.Player.FraudControl.SuspicionSettings.BLSuspicionSettings), typeof(TransportLayer.TSuspicionSettings));
            f.Register(typeof(Reports.Users.Player.FraudControl.SuspicionSettings.BLSuspicionSettingsEditable), typeof(TransportLayer.TSuspicionSettings));
            f.Register(typeof(Reports.Users.Player.SummaryInfo.Status.BLPlayerForChangeStatus), typeof(TransportLayer.TPlayerForChangeStatus));
            f.Register(typeof(Reports.Users.Player.Sucpicious.LoginHistory.BLPlayerLoginHistory), typeof(TransportLayer.TPlayerLoginHistory));
            // The device lists pair a global list and a per-player list with one transport type,
            // and the filter has a separate type. The Iovation device lists that follow use the
            // same pattern.
            f.Register(typeof(Reports.Users.Player.Sucpicious.Device.BLDevicesList), typeof(TransportLayer.TPlayerLoginDevice));
            f.Register(typeof(Reports.Users.Player.Sucpicious.Device.BLPlayerDevicesList), typeof(TransportLayer.TPlayerLoginDevice));
            f.Register(typeof(Reports.Users.Player.Sucpicious.Device.BLDevicesListFilter), typeof(TransportLayer.TPlayerLoginDeviceListFilter));
            f.Register(typeof(Reports.Users.Player.Sucpicious.Iovation.BLIovationDevicesList), typeof(TransportLayer.TPlayerIovationDevice));
            f.Register(typeof(Reports.Users.Player.Sucpicious.Iovation.BLPlayerIovationDevicesList), typeof(TransportLayer.TPlayerIovationDevice));
            f.Register(typeof(Reports.Users.Player.LevelsControl.ChangesHistory.BLPlayerLevelChange), typeof(TransportLayer.TPlayerLevelChange));
            f.Register(typeof(Reports.Users.Common.BLPlayerLevelNames), typeof(TransportLayer.TPlayerLevelsNames));
            f.Register(typeof(Reports.Users.Agent.PermissionsControl.Common.BLPermissionsGroupName), typeof(TransportLayer.TPermissionsGroupName));
            f.Register(typeof(Reports.Users.Player.Sucpicious.PlayerIPs.BLPlayerIPs), typeof(TransportLayer.TPlayerIp));
            // PlayerPersonalReport and PlayerPersonalTransportConverter are both paired with
            // TPlayerPersonal.
            f.Register(typeof(Reports.Users.Player.PersonalInfo.PlayerPersonalReport), typeof(TransportLayer.TPlayerPersonal));
            f.Register(typeof(Reports.Users.Player.PersonalInfo.Transport.PlayerPersonalTransportConverter), typeof(TransportLayer.TPlayerPersonal));
            // TPlayerReferringSettings is named three times: for the settings report here, for the
            // editable type from the P2PReferringSettings namespace, and for BLReferringSettings
            // further down.
            f.Register(typeof(Reports.Users.Player.Settings.ReferringSettings.BLPlayerReferringSettings), typeof(TransportLayer.TPlayerReferringSettings));
            f.Register(typeof(Reports.Users.Player.Cashier.P2PReferringSettings.BLPlayerReferringSettingsEditable), typeof(TransportLayer.TPlayerReferringSettings));
            f.Register(typeof(Reports.Users.Player.Settings.Registration.BLPlayerRegistrationSettings), typeof(TransportLayer.TRegistrationSettings));
            f.Register(typeof(Reports.Users.Common.RegistrationSettings.BLEditRegistrationSettings), typeof(TransportLayer.TRegistrationSettings));
            f.Register(typeof(Reports.Users.Player.Referring.RevenuePayments.BLPlayerRevenuePayment), typeof(TransportLayer.TPlayerRevenuePayment));
            f.Register(typeof(Reports.Users.Player.Settings.Settings.BLPlayerEmailSetting), typeof(TransportLayer.TPlayerEmailSetting));
            f.Register(typeof(Reports.Users.Player.SummaryInfo.Status.BLPlayersForChangeStatus), typeof(TransportLayer.TPlayersForChangeStatus));
            f.Register(typeof(Reports.Users.Player.InactivitySettings.BLPlayersInactivitySettings), typeof(TransportLayer.TPlayersInactivitySettings));
            f.Register(typeof(Reports.Users.Player.InactivitySettings.BLPlayersInactivitySettingsEditable), typeof(TransportLayer.TPlayersInactivitySettings));
            // AttachedDocumentReport is paired with TPlayerDocumentReportRow. The stored file
            // content type from Users.Common is paired with TPlayerDocument later on.
            f.Register(typeof(Reports.Users.Player.Documents.AttachedDocumentReport), typeof(TransportLayer.TPlayerDocumentReportRow));
            // The player summary, player-to-player transfer and wallet types follow. The first two
            // each register a general type and a ForPlayer variant against the same transport
            // type.
            f.Register(typeof(Reports.Users.Player.SummaryInfo.BLPlayerSummaryInfo), typeof(TransportLayer.TPlayerSummaryInfo));
            f.Register(typeof(Reports.Users.Player.SummaryInfo.BLPlayerSummaryInfoForPlayer), typeof(TransportLayer.TPlayerSummaryInfo));
            f.Register(typeof(Reports.Users.Player.P2PTransfers.PlayerToPlayerTransfer.BLPlayerToPlayerTransfer), typeof(TransportLayer.TPlayerToPlayerTransfer));
            f.Register(typeof(Reports.Users.Player.P2PTransfers.PlayerToPlayerTransfer.BLPlayerToPlayerTransferForPlayer), typeof(TransportLayer.TPlayerToPlayerTransfer));
            f.Register(typeof(Reports.Users.Player.Cashier.Summary.BLPlayerWallet), typeof(TransportLayer.TPlayerWallet));
            // The prepaid card balance types come from Reports.Global.Cashier rather than from a
            // Users namespace, and share TAccUserBalance with the agent nested balances.
            f.Register(typeof(Reports.Global.Cashier.PaymentMeans.PrepaidCard.PrepaidCardsBalance.BLPrepaidCardsBalance), typeof(TransportLayer.TAccUserBalance));
            f.Register(typeof(Reports.Global.Cashier.PaymentMeans.PrepaidCard.PrepaidCardsBalance.BLPrepaidCardsBalanceForAgent), typeof(TransportLayer.TAccUserBalance));
            f.Register(typeof(Reports.Users.Player.Referring.ReferredPlayers.BLReferredPlayer), typeof(TransportLayer.TReferredPlayer));
            f.Register(typeof(Reports.Users.Player.Cashier.P2PReferringSettings.BLReferringSettings), typeof(TransportLayer.TPlayerReferringSettings));
            // BLRevenueFromCampaign and BLAffiliateCampaignName are both paired with
            // TRevenueFromCampaign, even though the second one's name suggests only a name.
            f.Register(typeof(Reports.Users.Webmaster.Referring.AffiliateCampaigns.BLRevenueFromCampaign), typeof(TransportLayer.TRevenueFromCampaign));
            f.Register(typeof(Reports.Users.Webmaster.Referring.AffiliateCampaigns.BLAffiliateCampaignName), typeof(TransportLayer.TRevenueFromCampaign));
            f.Register(typeof(Reports.Users.Webmaster.Referring.ReferredPlayers.BLRevenueFromPlayers), typeof(TransportLayer.TRevenueFromPlayers));
            f.Register(typeof(Reports.Users.Webmaster.Referring.ReferredAffiliates.BLRevenueFromWebmaster), typeof(TransportLayer.TRevenueFromWebmaster));
            // The simulator strategy types from the Bot branch cover expenses, adjustments and
            // balance. The balance type shares TAccBalanceRow with the player and agent balance
            // reports.
            f.Register(typeof(Reports.Users.Bot.Strategy.Accounting.SimulatorStrategiesExpenses.BLSimulatorStrategiesExpense), typeof(TransportLayer.TBotStrategyExpenses));
            f.Register(typeof(Reports.Users.Bot.Strategy.Cashier.SimulatorStrategyAdjustments.BLSimulatorStrategyAdjustments), typeof(TransportLayer.TBotStrategyAdjustment));
            f.Register(typeof(Reports.Users.Bot.Strategy.Accounting.Summary.BLSimulatorStrategyBalance), typeof(TransportLayer.TAccBalanceRow));
            // The winners and losers statistics share TWinnersLosersStat. The visit statistics by
            // client and by OS share TVisitStat, and the two groups are interleaved in the list.
            f.Register(typeof(Reports.Users.Player.Statistics.LosersList.BLStatLosers), typeof(TransportLayer.TWinnersLosersStat));
            f.Register(typeof(Reports.Users.Player.Statistics.VisitStatistics.BLVisitStatByClient), typeof(TransportLayer.TVisitStat));
            f.Register(typeof(Reports.Users.Player.Statistics.VisitStatistics.BLVisitStatByOS), typeof(TransportLayer.TVisitStat));
            f.Register(typeof(Reports.Users.Player.Statistics.WinnersList.BLStatWinners), typeof(TransportLayer.TWinnersLosersStat));
            f.Register(typeof(Reports.Users.Common.Documents.BLStoredFileContent), typeof(TransportLayer.TPlayerDocument));
            f.Register(typeof(Reports.Users.Player.Sucpicious.SuspiciousPlayers.BLSuspiciousPlayer), typeof(TransportLayer.TSuspiciousPlayer));
            // Three transfer limit types, the general, editable and ForPlayer forms, are all
            // paired with TTransferLimits.
            f.Register(typeof(Reports.Users.Player.P2PTransfers.TransferLimits.BLTransferLimits), typeof(TransportLayer.TTransferLimits));
            f.Register(typeof(Reports.Users.Player.P2PTransfers.TransferLimits.BLTransferLimitsEditable), typeof(TransportLayer.TTransferLimits));
            f.Register(typeof(Reports.Users.Player.P2PTransfers.TransferLimits.BLTransferLimitsForPlayer), typeof(TransportLayer.TTransferLimits));
            // The agent transfers pair report types with TAgentToAgentTransfer and
            // TAgentToPlayerTransfer. The BLTransfersToPlayerForPlayer type is taken from the
            // TransfersFromAgent namespace.
            f.Register(typeof(Reports.Users.Agent.Cashier.Transfers.TransfersToAgents.BLTransfersToAgent), typeof(TransportLayer.TAgentToAgentTransfer));
            f.Register(typeof(Reports.Users.Agent.Cashier.Transfers.TransfersToAgents.BLTransfersToAgentForAgent), typeof(TransportLayer.TAgentToAgentTransfer));
            f.Register(typeof(Reports.Users.Agent.Cashier.Transfers.TransfersToPlayers.BLTransfersToPlayer), typeof(TransportLayer.TAgentToPlayerTransfer));
            f.Register(typeof(Reports.Users.Agent.Cashier.Transfers.TransfersToPlayers.BLTransfersToPlayerForAgent), typeof(TransportLayer.TAgentToPlayerTransfer));
            f.Register(typeof(Reports.Users.Agent.Cashier.Transfers.TransfersToPlayers.BLTransfersToPlayerForAgent), typeof(TransportLayer.TAgentToPlayerTransfer));
            f.Register(typeof(Reports.Users.Agent.Cashier.Transfers.TransfersFromAgent.BLTransfersToPlayerForPlayer), typeof(TransportLayer.TAgentToPlayerTransfer));
            // The universal poker simulator strategy is paired with TBotStrategySummaryInfo, and
            // the access rule check result with TUserAccessRuleCheckResult.
            f.Register(typeof(Reports.Users.Bot.Strategy.SummaryInfo.UniPokerSimulator.BLUniSimulatorStrategy), typeof(TransportLayer.TBotStrategySummaryInfo));
            f.Register(typeof(Reports.Users.Common.Rules.CheckAccess.BLUserAccessRuleCheckResult), typeof(TransportLayer.TUserAccessRuleCheckResult));
            // The webmaster group covers mail settings, payment history, personal info,
            // registration settings, statistics, summary info and mailing list records, each with
            // a single pair.
            f.Register(typeof(Reports.Users.Webmaster.Settings.EmailSettings.BLWebmasterMailSettings), typeof(TransportLayer.TWebmasterMailSettings));
            f.Register(typeof(Reports.Users.Webmaster.Cashier.AffiliatePayments.BLWebmasterPaymentHistory), typeof(TransportLayer.TWebmasterPayment));
            f.Register(typeof(Reports.Users.Webmaster.PersonalInfo.BLWebmasterPersonal), typeof(TransportLayer.TWebmasterPersonal));
            f.Register(typeof(Reports.Users.Webmaster.Settings.Registration.BLWebmasterRegistrationSettings), typeof(TransportLayer.TRegistrationSettings));
            f.Register(typeof(Reports.Users.Webmaster.Statistics.AffiliateStatistics.BLWebmasterStatistics), typeof(TransportLayer.TWebmasterStatistics));
            f.Register(typeof(Reports.Users.Webmaster.SummaryInfo.BLWebmasterSummaryInfo), typeof(TransportLayer.TWebmasterSummaryInfo));
            f.Register(typeof(Reports.Users.Webmaster.Tools.AffiliateMailingList.BLWmMailingListRecord), typeof(TransportLayer.TWmMailingListRecord));
            // The player groups and permissions types each get a single pair. Only the two
            // permission settings types share a transport type, TPlayerPermissionSettings.
            f.Register(typeof(Reports.Users.Player.Groups.Common.BLPlayerGroupName), typeof(TransportLayer.TPlayerGroupName));
            f.Register(typeof(Reports.Users.Player.Groups.BLPlayerGroupListItem), typeof(TransportLayer.TPlayerGroupListItem));
            f.Register(typeof(Reports.Users.Player.Groups.ManageGroups.BLPlayerGroup), typeof(TransportLayer.TPlayerGroup));
            f.Register(typeof(Reports.Users.Player.Groups.ManageGroups.Usages.BLPlayerGroupUsage), typeof(TransportLayer.TPlayerGroupUsage));
            f.Register(typeof(Reports.Users.Player.Groups.PlayerPermissions.BLPlayerPermissionSettingsListItem), typeof(TransportLayer.TPlayerPermissionSettings));
            f.Register(typeof(Reports.Users.Player.Groups.PlayerPermissions.ManagePlayerPermissions.BLPlayerPermissionSetting), typeof(TransportLayer.TPlayerPermissionSettings));
            f.Register(typeof(Reports.Users.Common.BLUser), typeof(TransportLayer.TUser));
            // The captcha report row and its ForPlayer variant share TCaptchaReportRow. The
            // captcha info type comes from Reports.Global.
            f.Register(typeof(Reports.Users.Player.Captcha.BLCaptchaReportRow), typeof(TransportLayer.TCaptchaReportRow));
            f.Register(typeof(Reports.Users.Player.Captcha.BLCaptchaReportRowForPlayer), typeof(TransportLayer.TCaptchaReportRow));
            f.Register(typeof(Reports.Global.Captcha.Common.BLCaptchaInfo), typeof(TransportLayer.TCaptchaInfo));
            // AuditLogDetailsViewTransportConverter is paired with two unrelated audit detail
            // views, one for promo codes and one for SMS providers.
            f.Register(typeof(Reports.Users.Admin.AuditLog.Details.Transport.AuditLogDetailsViewTransportConverter), typeof(TransportLayer.TPromoCodeAuditLogDetailsView));
            f.Register(typeof(Reports.Users.Admin.AuditLog.Details.Transport.AuditLogDetailsViewTransportConverter), typeof(TransportLayer.TSmsProviderAuditLogDetailsView));
            // This player lookup result is taken from a Games.Casino settings namespace, yet it is
            // registered here with the user types.
            f.Register(typeof(Reports.Games.Casino.Settings.GameMachinesList.Reserve.FindUserByNicknameOrShortId.BLGetPlayerByNickNameOrShortIdResult), typeof(TransportLayer.TGetPlayerByNickNameOrShortIdResult));
            // The avatar registrations mix report and converter classes. The predefined avatars
            // report and its converter share one pack type, while the packs report and the pack
            // converter use different transport types.
            f.Register(typeof(Reports.Users.Player.PlayersLimit.PlayersRestrictionsReport), typeof(TransportLayer.TPlayersRestrictions));
            f.Register(typeof(Reports.Users.Player.Avatars.Predefined.PredefinedAvatarsSettingsReport), typeof(TransportLayer.TPredefinedAvatarsSettingsPack));
            f.Register(typeof(Reports.Users.Player.Avatars.Predefined.Transport.PredefinedAvatarsSettingsTransportConverter), typeof(TransportLayer.TPredefinedAvatarsSettingsPack));
            f.Register(typeof(Reports.Users.Player.Avatars.Pack.AvatarsPacksReport), typeof(TransportLayer.TAvatarsPackListItem));
            f.Register(typeof(Reports.Users.Player.Avatars.Pack.Transport.AvatarsPackTransportConverter), typeof(TransportLayer.TAvatarsPack));
            f.Register(typeof(Reports.Users.Player.Avatars.Find.Transport.AvatarsPackItemTransportConverter), typeof(TransportLayer.TAvatarsPackComboItem));
            // This is the last pair registered. Verification form content is paired through its
            // converter, and the method then returns without checking anything.
            f.Register(typeof(Reports.Users.Player.Verification.Transport.VerifyPlayerContentTransportConverter), typeof(TransportLayer.TVerifyPlayerFormContent));
        }
    }
}
