using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.BizLogic;

/// <summary>
/// Contains constants from the server. (TConstants - transport layer constants, are transformed, validated, optimised for data access,
/// this way different information is achieved by parsing only one time)
/// </summary>
namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
    /// <summary>
    /// Holds the server's constant tables as lookup objects. It is built once from a TConstants
    /// instance. Every get-only property below can be assigned only in the constructor. A table the
    /// server left out (null) keeps its property null, so callers must check for null before use.
    /// The exceptions are properties with an initializer, which are never null.
    /// </summary>
    public class BLConstants
    {
        /// <summary>
        /// Order matters only for the Init calls. They fill objects that already exist because of
        /// their property initializers, and those initializers run before this body. The other
        /// tables are independent of each other, so their order has no effect.
        /// </summary>
        public BLConstants(TConstants constants)
        {
            // Blacklist types init
            if (constants.blackListTypes != null)
            {
                BlackListTypes = new BLBlackListTypes(constants.blackListTypes);
            }

            // Email template types init
            if (constants.emailTemplateTypes != null)
            {
                EmailTemplateTypes = new BLEmailTemplateTypes(constants.emailTemplateTypes);
            }

            //Payment operation statuses init
            PaymentOperationStatuses.Init(constants.paymentOperationStatuses.started, constants.paymentOperationStatuses.pending, constants.paymentOperationStatuses.approved, constants.paymentOperationStatuses.locked, constants.paymentOperationStatuses.failed);
            //Suspicions init
            if (constants.suspicions != null)
            {
                Suspicions = new BLSuspicionsTypes(constants.suspicions);
            }
            //Cashout statuses init
            CashoutStatus.Init(constants.cashoutStatus.opened, constants.cashoutStatus.closed);

            // Player status init
            if (constants.playerStatus != null)
            {
                PlayerStatus = new BLPlayerStatus(constants.playerStatus);
            }

            // Player stats settings status init
            if (constants.playerStatsSettingsStatus != null)
            {
                PlayerStatsSettingsStatus = new BLPlayerStatsSettingsStatus(constants.playerStatsSettingsStatus);
            }

            // Poker table attribute groups init
            if (constants.pokerTableAttributeGroups != null)
            {
                PokerTableAttributeGroups = new PokerTableAttributeGroupIds(constants.pokerTableAttributeGroups);
            }

            //Poker table attribute init
            if (constants.pokerTableAttributes != null)
            {
                PokerTableAttributes = new BLPokerTableAttributes(constants.pokerTableAttributes);
            }

            // Tournament attribute groups init
            if (constants.tournamentAttributeGroups != null)
            {
                TournamentAttributeGroups = new TournamentAttributeGroupIds(constants.tournamentAttributeGroups);
            }

            // Tournament attribute init
            if (constants.tournamentAttributes != null)
            {
                TournamentAttributeIds = new TournamentAttributeIds(constants.tournamentAttributes);
            }
            
            //Webmaster statuses init
            if (constants.webmasterStatuses != null)
            {
                // When webmasterStatuses is absent, Init is skipped. WebmasterStatuses still
                // exists but stays in its default, uninitialised state rather than null. Callers
                // cannot tell a missing table by a null check here.
                WebmasterStatuses.Init(constants.webmasterStatuses.active, constants.webmasterStatuses.locked, constants.webmasterStatuses.failed, constants.webmasterStatuses.pending);
            }
            //Agent statuses init
            if (constants.agentStatuses != null)
            {
                // Same as webmaster statuses: a missing table leaves AgentStatuses created but not
                // initialised, never null.
                AgentStatuses.Init(constants.agentStatuses.active, constants.agentStatuses.locked, constants.agentStatuses.failed, constants.agentStatuses.pending);
            }
            // Audit log object types init
            if (constants.auditLogObjectType != null)
            {
                AuditLogObjectTypes = new BLAuditLogObjectType(constants.auditLogObjectType);
            }

            // Audit log object operation category init
            if (constants.auditLogOperationCategory != null)
            {
                AuditLogOperationCategory = new BLAuditLogOperationCategory(constants.auditLogOperationCategory);
            }

            // Audit log operation types init
            if (constants.auditLogOperationTypes != null)
            {
                AuditLogOperationTypes = new BLAuditLogOperationTypes(constants.auditLogOperationTypes);
            }

            //Registration Info Group Types init
            RegistrationInfoGroupTypes.Init(constants.registrationInfoGroupTypes);

            // ExpValCheck always exists because of its initializer. The server value goes straight
            // to Init without a null check.
            ExpValCheck.Init(constants.expressionsValidityCheck);

            // Payment processing status init
            PaymentProcessingStatus.Init(constants.manualPaymentOperationProcessingStatuses);

            // Payment systems conversion
            Paymentsystem = new BLPaymentSystemsTypes(constants.paymentSystems);

            // Campaign types
            if (constants.campaignTypes != null)
            {
                CampaignTypes = new BLCampaignTypes(constants.campaignTypes);
            }

            // Captcha results init
            if (constants.captchaResults != null)
            {
                CaptchaResults = new BLCaptchaResults(constants.captchaResults);
            }

            // Cash drop payment date constants
            if (constants.cashDropPayoutDateType != null)
            {
                CashDropPayoutDateType = new BLCashDropPayoutDateType(constants.cashDropPayoutDateType);
            }

            // Simulator strategy status init
            if (constants.botStrategyStatus != null)
            {
                SimulatorStrategyStatus = new BLSimulatorStrategyStatus(constants.botStrategyStatus);
            }

            // Bot settings status init
            if (constants.botSettingsStatus != null)
            {
                // Only the active and inactive fields are taken from the server object. Any other
                // field it carries is ignored here.
                BotSettingsStatus = new BLBotSettingsStatus(constants.botSettingsStatus.active, constants.botSettingsStatus.inactive);
            }

            // User types (administrator/webmaster) init
            if (constants.userTypes != null)
            {
                UserTypes = new BLUserTypes(constants.userTypes);
            }

            // User access areas (player portal/tableau/finances) init
            if (constants.userAccessAreas != null)
            {
                UserAccessAreas = new BLUserAccessAreas(constants.userAccessAreas);
            }

            // User access rule statuses (active / inactive) init
            if (constants.userAccessRuleStatuses != null)
            {
                UserAccessRuleStatuses = new BLUserAccessRuleStatuses(constants.userAccessRuleStatuses.active, constants.userAccessRuleStatuses.inactive);
            }

            // Tourney types init
            if (constants.tourneyTypes != null)
            {
                TourneyTypes = new BLTourneyTypes(constants.tourneyTypes);
            }

            // Game machine status
            if (constants.slotMachineStatus != null)
            {
                GameMachineStatus = new BLGameMachineStatus(constants.slotMachineStatus);
            }

            // Club game types
            if (constants.gameTypes != null)
            {
                ClubGameTypes = new BLClubGameTypes(constants.gameTypes);
            }

            // Poker game types
            if (constants.pokerGameTypes != null)
            {
                // Only noLimit, potLimit and limit are passed through. Other poker game types on
                // the server object are not reachable through PokerGameTypes.
                PokerGameTypes = new BLPokerGameTypes(constants.pokerGameTypes.noLimit, constants.pokerGameTypes.potLimit, constants.pokerGameTypes.limit);
            }

            // Tourney settings status
            if (constants.tourneySettingsStatuses != null)
            {
                TourneySettingsStatuses = new BLTourneySettingsStatuses(constants.tourneySettingsStatuses);
            }

            // Tourney series status
            if (constants.tourneySeriesStatuses != null)
            {
                TourneySeriesStatuses = new BLTourneySeriesStatuses(constants.tourneySeriesStatuses);
            }

            // Wallet pocket type
            if (constants.walletPocket != null)
            {
                WalletPocket = new BLWalletPocket(constants.walletPocket);
            }

            // News status types
            if (constants.newsStatuses != null)
            {
                NewsStatuses = new BLNewsStatuses(constants.newsStatuses);
            }

            // Content formats
            if (constants.contentFormats != null)
            {
                ContentFormats = new ContentFormats(constants.contentFormats);
            }

            // Transfer direction types
            if (constants.transferDirectionTypes != null)
            {
                TransferDirectionTypes = new BLTransferDirectionTypes(constants.transferDirectionTypes.outgoing, constants.transferDirectionTypes.incoming);
            }

            // Prepaid card status
            if (constants.prepaidCardStatuses != null)
            {
                PrepaidCardStatuses = new BLPrepaidCardStatuses(constants.prepaidCardStatuses);
            }

            // Promo bonus history type
            if (constants.promoBonusHistoryType != null)
            {
                PromoBonusHistoryType = new BLPromoBonusHistoryType(constants.promoBonusHistoryType);
            }

            // Payout structure types
            if (constants.payoutStructureType != null)
            {
                PayoutStructureTypes = new BLPayoutStructureTypes(constants.payoutStructureType);
            }

            // Payout ticket types
            if (constants.payoutTicketTypes != null)
            {
                PayoutTicketTypes = new BLPayoutTicketTypes(constants.payoutTicketTypes);
            }

            // Player group status
            if (constants.playerGroupStatus != null)
            {
                PlayerGroupStatus = new BLPlayerGroupStatus(constants.playerGroupStatus);
            }

            // Ticket statuse types
            if (constants.ticketStatuses != null)
            {
                TicketStatuses = new BLTicketStatuses(constants.ticketStatuses);
            }

            // Shared types
            if (constants.shareTypes != null)
            {
                SharedTypes = new BLSharedTypes(constants.shareTypes);
            }

            // Rummy types
            if (constants.rummyTypes != null)
            {
                // Only points and rounds are passed through for rummy types.
                RummyTypes = new BLRummyTypes(constants.rummyTypes.points, constants.rummyTypes.rounds);
            }

            // Schedule types
            if (constants.tournamentScheduleType != null)
            {
                ScheduleTypes = new BLScheduleTypes(constants.tournamentScheduleType);
            }

            // Session client types
            if (constants.sessionClientCategories != null)
            {
                SessionClientCategory = new BLSessionClientCategory(constants.sessionClientCategories);
            }
            if (constants.sessionClientTypes != null)
            {
                SessionClientTypes = new BLSessionClientTypes(constants.sessionClientTypes);
            }

            // Tournament statuses
            if (constants.tournamentStatuses != null)
            {
                TournamentStatuses = new BLTournamentStatuses(constants.tournamentStatuses);
            }

            // Used game parameters
            if (constants.usedGameParameters != null)
            {
                UsedGameParameters = new BLUsedGameParameters(constants.usedGameParameters);
            }

            // Math simulations ui renderers
            if (constants.casinoGameMathGui != null)
            {
                // Only the empty and fightingKings values are passed through.
                CasinoGameMathGui = new BLCasinoGameMathGui(constants.casinoGameMathGui.empty, constants.casinoGameMathGui.fightingKings);
            }

            // Currency step period between subsequent calls for each external service account in miliseconds
            CurrencyRetriverTaskPeriod = constants.currencyRetriverTaskPeriod;

            // Referred Status Type
            if (constants.referredStatusType != null)
            {
                // Only disabled, enabled and moved are passed through.
                ReferredStatusType = new BLReferredStatusType(constants.referredStatusType.disabled, constants.referredStatusType.enabled, constants.referredStatusType.moved);
            }

            // These values are fixed here and do not come from the server, so they are the same
            // for every server. They are passed in the constructor's parameter order, and changing
            // that order changes which property gets which number.
            DayOfMonthTypes = new BLDayOfMonthTypes(1, 2, 3, 4, -1);

            //Reporting Condition related operations
            if (constants.conditionOperationsIds != null)
            {
                ConditionOperationsIds = new BLConditionOperationsIds(constants.conditionOperationsIds);
            }
            
            // Game group types
            if (constants.gameGroupTypes != null)
            {
                GameGroupTypes = new BLGameGroupTypes(constants.gameGroupTypes);
            }

            // Comp Points Structure Types
            if (constants.compPointsStructureTypes != null)
            {
                // Only betSum, pokerRake and roundSum are passed through.
                CompPointsStructureTypes = new BLCompPointsStructureTypes(constants.compPointsStructureTypes.betSum, constants.compPointsStructureTypes.pokerRake, constants.compPointsStructureTypes.roundSum);
            }

            // Games Filter Configuration
            if(constants.gameFilterItemOptions != null)
            {
                GamesConfigOptions = new BLGamesConfigOptions(constants.gameFilterItemOptions);
            }

            // Transaction operations for filtering in transactions list
            if(constants.transactionOperations != null)
            {
                TransactionOperations = new BLTransactionOperations(constants.transactionOperations);
            }

            // Condition object types
            if(constants.conditionObjectTypes != null)
            {
                ConditionObjectTypes = new BLConditionObjectTypes(constants.conditionObjectTypes);
            }

            // Contest statuses
            if (constants.contestStatuses != null)
            {
                ContestStatuses = new ContestStatusIds(constants.contestStatuses);
            }

            // Message statuses
            if (constants.messageStatuses != null)
            {
                MessageStatuses = new BLMessageStatuses(constants.messageStatuses);
            }

            // Mission system message types
            if (constants.missionType != null)
            {
                MissionTypes = new BLMissionTypes(constants.missionType);
            }

            //message internal link types
            if (constants.messageInternalLinkTypes != null)
            {
                MessageInternalLinkTypes = new BLMessageInternalLinkTypes(constants.messageInternalLinkTypes);
            }

            //Tourny tables types
            if (constants.tourneyTablesType != null)
            {
                TourneyTablesTypes = new BLTourneyTablesTypes(constants.tourneyTablesType);
            }

            // User permissions disabled
            if (constants.userPermissionsDisabled != null)
            {
                // Wraps the server's userPermissionsDisabled value in the generic BLBaseGUID type
                // rather than a dedicated class.
                UserPermissionsDisabled = new BLBaseGUID(constants.userPermissionsDisabled);
            }

            // Game adjustment types init
            if (constants.gameAdjustmentType != null)
            {
                GameAdjustmentType = new BLGameAdjustmentType(constants.gameAdjustmentType);
            }

            // Failed login action types init
            if (constants.failedLoginActionTypes != null)
            {
                FailedLoginActionTypes = new BLFailedLoginActionTypes(constants.failedLoginActionTypes);
            }

            // Game category init
            if (constants.gameCategory != null)
            {
                GameCategory = new BLGameCategory(constants.gameCategory);
            }

            // Transfer statuses init
            if (constants.transferStatuses != null)
            {
                // Only approved, cancelled and pending are passed through, in that order.
                TransferStatuses = new BLTransferStatuses(constants.transferStatuses.approved, constants.transferStatuses.cancelled, constants.transferStatuses.pending);
            }

            // Registration field status init
            if (constants.registrationFieldStatus != null)
            {
                RegistrationFieldStatus = new BLRegistrationFieldStatus(constants.registrationFieldStatus);
            }

            // Remote bet session statuses init
            if (constants.remoteGameSessionStatus != null)
            {
                RemoteGameSessionStatus = new BLRemoteGameSessionStatus(constants.remoteGameSessionStatus);
            }

            // Simulator strategy type init
            if (constants.botStrategyTypes != null)
            {
                BotStrategyTypes = new BLBotStrategyTypes(constants.botStrategyTypes);
            }

            // Comp points exchange type init
            if (constants.compPointsExchangeType != null)
            {
                CompPointsExchangeType = new BLCompPointsExchangeType(constants.compPointsExchangeType);
            }

            // Late registration type init
            if (constants.lateRegistrationType != null)
            {
                LateRegistrationType = new BLLateRegistrationType(constants.lateRegistrationType);
            }

            // Payment type for prepaid cards emission
            if (constants.prepaidCardsEmissionPaymentType != null)
            {
                PrepaidCardsEmissionPaymentType = new BLPrepaidCardsEmissionPaymentType(constants.prepaidCardsEmissionPaymentType);
            }

            //Registration field names
            if (constants.nameRegistrationFields != null)
            {
                RegistrationFieldNames = new BLRegistrationFieldNames(constants.nameRegistrationFields);
            }

            // Game restriction type init
            if (constants.gameRestrictionType != null)
            {
                GameRestrictionType = new BLGameRestrictionType(constants.gameRestrictionType);
            }

            // Game restriction period type init
            if (constants.gameRestrictionPeriodType != null)
            {
                GameRestrictionPeriodType = new BLGameRestrictionPeriodType(constants.gameRestrictionPeriodType);
            }

            // Tournament registration type init
            if (constants.tournamentRegistrationTypes != null)
            {
                TournamentRegistrationTypes = new BLTournamentRegistrationTypes(constants.tournamentRegistrationTypes);
            }

            // Transaction's usage of promo code type init
            if (constants.promocodeUsageType != null)
            {
                TransactionPromoCodeType = new BLTransactionPromoCodeType(constants.promocodeUsageType);
            }

            // Transaction's promo code status init
            if (constants.promocodeStatus != null)
            {
                TransactionPromoCodeStatus = new BLTransactionPromoCodeStatus(constants.promocodeStatus);
            }

            //Jackpot type init
            if (constants.jackpotType != null)
            {
                JackpotType = new BLJackpotType(constants.jackpotType);
            }

            //Knockout type init
            if (constants.knockoutType != null)
            {
                KnockoutType = new BLKnockoutType(constants.knockoutType);
            }

            //Jackpot status init
            if (constants.jackpotStatus != null)
            {
                JackpotStatus = new BLJackpotStatus(constants.jackpotStatus);
            }

            //Avatar statuses init
            if (constants.avatarStatuses != null)
            {
                AvatarStatuses = new BLAvatarStatuses(constants.avatarStatuses);
            }

            //Tamper token statuses init
            if (constants.tamperTokenStatuses != null)
            {
                TamperTokenStatuses = new BLTamperTokenStatuses(constants.tamperTokenStatuses);
            }

            //BLRemote History Activity Status init
            if (constants.remoteHistoryActivityStatus != null)
            {
                RemoteHistoryActivityStatus = new BLRemoteHistoryActivityStatus(constants.remoteHistoryActivityStatus);
            }

            //Leaderboard types init
            if (constants.contestTypes != null)
            {
                LeaderboardTypes = new ContestTypeIds(constants.contestTypes);
            }

            // Levels visibility init
            if (constants.levelsVisibility != null)
            {
                LevelsVisibility = new BLLevelsVisibility(constants.levelsVisibility);
            }

            // Result display settings
            if (constants.contestRankStatus != null)
            {
                ContestRankStatusIds = new ContestRankStatusIds(constants.contestRankStatus);
            }

            // Contest schedule period type
            if (constants.contestSchedulePeriods != null)
            {
                LeaderboardSchedulePeriodIds = new ContestSchedulePeriodIds(constants.contestSchedulePeriods);
            }

            // Contest settings status
            if (constants.contestSettingsStatuses != null)
            {
                LeaderboardSettingsStatusIds = new ContestSettingsStatusIds(constants.contestSettingsStatuses);
            }

            // Show inactive contests period
            if (constants.showInactiveContestsPeriod != null)
            {
                ShowInactiveContestsPeriod = new ShowInactiveContestsPeriod(constants.showInactiveContestsPeriod);
            }

            // Requested report type
            if (constants.requestedReportTypes != null)
            {
                RequestedReportTypes = new BLRequestedReportTypes(constants.requestedReportTypes);
            }

            // Requested report status
            if (constants.requestedReportStatuses != null)
            {
                RequestedReportStatuses = new BLRequestedReportStatuses(constants.requestedReportStatuses);
            }

            // Geo ip provider type
            if (constants.geoIpProviderTypes != null)
            {
                GeoIpProviderTypes = new BLGeoIpProviderTypes(constants.geoIpProviderTypes);
            }

            // Promotion statuses
            if (constants.promotionStatuses != null)
            {
                PromotionStatuses = new BLPromotionStatuses(constants.promotionStatuses);
            }

            // This is a fixed local value that does not come from the server, so NaCountryId is
            // always set. The pair (0, -1) is the one every caller sees.
            NaCountryId = new BLBaseGUID(0, -1);

            // Tournament result notification types
            if (constants.tournamentResultNotificationType != null)
            {
                TournamentResultNotificationType = new BLTournamentResultNotificationType(constants.tournamentResultNotificationType);
            }

            if (constants.playerSexTypes != null)
            {
                PlayerSexTypes = new BLPlayerSexTypes(constants.playerSexTypes);
            }
            if (constants.integrationTypes != null)
            {
                IntegrationTypes = new BLIntegrationTypes(constants.integrationTypes);
            }

            // Payment means statuses
            if (constants.paymentMeanStatus != null)
            {
                PaymentMeanStatuses = new BLPaymentMeanStatuses(constants.paymentMeanStatus);
            }

            // Built with no server input, so HasPaymentMeanStates is always set, even when the
            // server sends no payment mean data.
            HasPaymentMeanStates = new BLHasPaymentMeanStates();

            // Promo usage statuses
            if (constants.promoUsageStatuses != null)
            {
                PromoUsageStatuses = new BLPromoUsageStatuses(constants.promoUsageStatuses);
            }
            
            // P2P campaign types
            if (constants.p2PCampaignTypes != null)
            {
            P2PCampaignTypes = new BLP2PCampaignTypes(constants.p2PCampaignTypes);
            }

            // P2P expiration date reference types
            if (constants.p2pExpirationDateReferenceType != null)
            {
            P2PExpirationDateReferenceType = new BLP2PExpirationDateReferenceType(constants.p2pExpirationDateReferenceType);
            }

            // Promo bonus statuses
            if (constants.promoBonusStatuses != null)
            {
            PromoBonusStatuses = new BLPromoBonusStatuses(constants.promoBonusStatuses);
            }

            // Game bonus statuses
            if (constants.gameBonusStatuses != null)
            {
                GameBonusStatuses = new BLGameBonusStatuses(constants.gameBonusStatuses);
            }

            // Promo types
            if (constants.promoTypes != null)
            {
                PromoTypes = new BLPromoTypes(constants.promoTypes);
            }

            // Initiator types
            if (constants.initiatorTypes != null)
            {
                InitiatorTypes = new BLInitiatorTypes(constants.initiatorTypes);
            }

            // Admin statuses
            if (constants.adminStatuses != null)
            {
                AdminStatuses = new BLAdminStatuses(constants.adminStatuses);
            }

            // Bonus setting types
            if (constants.bonusSettingTypes != null)
            {
                BonusSettingTypes = new BLBonusSettingTypes(constants.bonusSettingTypes);
            }

            // Promotion priorities
            if (constants.promotionPriorities != null)
            {
                PromotionPriorities = new BLPromotionPriorities(constants.promotionPriorities);
            }

            // Promotion recurrence
            if (constants.promotionRecurrence != null)
            {
                PromotionRecurrence = new BLPromotionRecurrence(constants.promotionRecurrence);
            }

            // Promotion deferred payment
            if (constants.promotionDeferredPayment != null)
            {
                PromotionDeferredPayment = new BLPromotionDeferredPayment(constants.promotionDeferredPayment);
            }

            // Medal types
            if (constants.medalTypes != null)
            {
                MedalTypes = new BLMedalTypes(constants.medalTypes);
            }

            // Tournament break type
            if (constants.tournamentBreakType != null)
            {
                TournamentBreakType = new BLTournamentBreakType(constants.tournamentBreakType);
            }

            // Tournament jackpot payout usages
            if (constants.tournamentPrizePoolUsages != null)
            {
                TournamentPrizePoolUsages = new TournamentPrizePoolUsageIds(constants.tournamentPrizePoolUsages);
            }

            // Tournament break period
            if (constants.tournamentBreakPeriod != null)
            {
                TournamentBreakPeriod = new BLTournamentBreakPeriod(constants.tournamentBreakPeriod);
            }

            // Game meta types
            if (constants.gameMetaTypes != null)
            {
                GameMetaTypes = new BLGameMetaTypes(constants.gameMetaTypes);
            }

            // Custom field types
            if (constants.customFields != null)
            {
                CustomFields = new BLCustomFields(constants.customFields);
            }
            
            // Login types
            if (constants.loginTypes != null)
            {
                LoginTypes = new BLLoginTypes(constants.loginTypes);
            }

            // OFC Royalty types
            if (constants.ofcRoyaltyTypes != null)
            {
                OfcRoyaltyTypes = new BLOfcRoyaltyTypes(constants.ofcRoyaltyTypes);
            }

            // OFC Fantasy types
            if (constants.ofcFantasyTypes != null)
            {
                OfcFantasyTypes = new BLOfcFantasyTypes(constants.ofcFantasyTypes);
            }

            // OFC Scoring types
            if (constants.ofcScoringTypes != null)
            {
                OfcScoringTypes = new BLOfcScoringTypes(constants.ofcScoringTypes);
            }

            // Online players session type
            if(constants.onlinePlayersSessionType != null)
            {
                OnlinePlayersSessionType = new BLOnlinePlayersSessionType(constants.onlinePlayersSessionType);
            }

            // Player group usage types
            if (constants.playerGroupUsageType != null)
            {
                PlayerGroupUsageType = new BLPlayerGroupUsageType(constants.playerGroupUsageType);
            }

            // Player notification schedule/repeat types
            if (constants.scheduleType != null)
            {
                PlayerNotificationScheduleType = new BLPlayerNotificationScheduleType(constants.scheduleType);
            }

            // Player notification types
            if (constants.playerNotificationType != null)
            {
                PlayerNotificationType = new BLPlayerNotificationType(constants.playerNotificationType);
            }

            // Remote history activity category
            if (constants.remoteHistoryActivityCategory != null)
            {
                RemoteHistoryActivityCategory = new BLRemoteHistoryActivityCategory(constants.remoteHistoryActivityCategory);
            }

            // Query filter type IDs
            if (constants.queryFilterType != null)
            {
                QueryFilterTypeIds = new QueryFilterTypeIds(constants.queryFilterType);
            }

            if (constants.textSourceType != null)
            {
                TextSourceType = new BLTextSourceType(constants.textSourceType);
            }
            if (constants.ticketType != null)
            {
                TicketType = new BLTicketType(constants.ticketType);
            }

            if (constants.tournamentEntryType != null)
            {
                TournamentEntryType = new BLTournamentEntryType(constants.tournamentEntryType);
            }

            // Tournament player status
            if (constants.tournamentPlayerStatus != null)
            {
                TournamentPlayerStatus = new BLTournamentPlayerStatus(constants.tournamentPlayerStatus);
            }

            // Play tournaments mission player must
            if (constants.playTournamentsMissionPlayerMust != null)
            {
                PlayTournamentsMissionPlayerMust = new BLPlayTournamentsMissionPlayerMust(constants.playTournamentsMissionPlayerMust);
            }

            // Legend types
            if (constants.gamesListsColoringType != null)
            {
                GamesListsColoringType = new BLGamesListsColoringType(constants.gamesListsColoringType);
            }

            // Instant prize pocket types
            if (constants.instantPrizePocket != null)
            {
                InstantPrizePocket = new BLInstantPrizePocket(constants.instantPrizePocket);
            }

            // Promo wallet pocket type
            if (constants.promoWalletPocketType != null)
            {
                PromoWalletPocketType = new BLPromoWalletPocketType(constants.promoWalletPocketType);
            }

            // Cp-exchange counter periods
            if (constants.cpExchangeCounterPeriods != null)
            {
                CpExchangeCounterPeriods = new BLCpExchangeCounterPeriods(constants.cpExchangeCounterPeriods);
            }

            // Games filter categories
            if (constants.gameFilterCategory != null)
            {
                GameFilterCategories = new BLGameFilterCategories(constants.gameFilterCategory);
            }

            // Top players filter
            if (constants.topPlayersFilterType != null)
            {
                TopPlayersFilterType = new BLTopPlayersFilterType(constants.topPlayersFilterType);
            }

            //Ban statuses init
            if (constants.banStatuses != null)
            {
                BanStatuses = new BLBanStatuses(constants.banStatuses);
            }
            //Ban types init
            if (constants.banTypes != null)
            {
                BanTypes = new BLBanTypes(constants.banTypes);
            }
            //Ban errors init
            if (constants.banErrors != null)
            {
                BanErrors = new BLBanErrors(constants.banErrors);
            }
            //Unban errors init
            if (constants.unbanErrors != null)
            {
                UnbanErrors = new BLUnbanErrors(constants.unbanErrors);
            }

            //Chat accessibility init
            if (constants.chatAccessibilities != null)
            {
                ChatAccessibilities = new BLChatAccessibilities(constants.chatAccessibilities);
            }

            // Password types
            if (constants.passwordTypes != null)
            {
                PasswordTypes = new BLPasswordTypes(constants.passwordTypes);
            }


            // Player metrics types
            if (constants.playerMetricsTypes != null)
            {
                PlayerMetricsTypes = new BLPlayerMetricsTypes(constants.playerMetricsTypes);
            }

            // Metrics dimensions
            if (constants.metricsDimensionTypes != null)
            {
                MetricsDimensionTypes = new BLMetricsDimensionTypes(constants.metricsDimensionTypes);
            }

            //Level expiration types
            if (constants.levelExpirationType != null)
            {
                LevelExpirationTypes = new BLLevelExpirationType(constants.levelExpirationType);
            }

            // Payment means categories
            if (constants.paymentMeansPropertyCategory != null)
            {
                PaymentMeansPropertyCategories = new BLPaymentMeansPropertyCategories(constants.paymentMeansPropertyCategory);
            }

            // Payment means types
            if (constants.paymentMeansPropertyTypes != null)
            {
                PaymentMeansPropertyTypes = new BLPaymentMeansPropertyTypes(constants.paymentMeansPropertyTypes);
            }

            //Types of hand history actions
            if (constants.handHistoryActionType != null)
            {
                HandHistoryActionType = new BLHandHistoryActionType(constants.handHistoryActionType);
            }

            // Game machine availability types
            if (constants.slotMachineAvailabilityTypes != null)
            {
                SlotMachineAvailabilityTypes = new BLSlotMachineAvailabilityTypes(constants.slotMachineAvailabilityTypes);
            }
            //Blind possition
            if (constants.blindPositions != null)
            {
                BlindPosition = new BLBlindPosition(constants.blindPositions);
            }

            // Clan join requests
            if (constants.clanJoiningRequestStatuses != null)
            {
                ClanJoiningRequestStatuses = new ClanJoiningRequestStatusIds(constants.clanJoiningRequestStatuses);
            }

            // Clan member roles init
            if (constants.clanMemberRoles!= null)
            {
                ClanMemberRoles = new ClanMemberRoleIds(constants.clanMemberRoles);
            }

            // Clan member status init
            if (constants.clanMemberStatuses != null)
            {
                ClanMemberStatuses = new ClanMemberStatusIds(constants.clanMemberStatuses);
            }

            // Clan statuses init
            if (constants.clanStatuses != null)
            {
                ClanStatuses = new ClanStatusIds(constants.clanStatuses);
            }

            // Quick seat block fields
            if (constants.quickSeatBlockField != null)
            {
                QuickSeatBlockFieldIds = new QuickSeatBlockFieldIds(constants.quickSeatBlockField);
            }

            // Quick seat block statuses
            if (constants.quickSeatBlockStatus != null)
            {
                QuickSeatBlockStatuses = new QuickSeatBlockStatusIds(constants.quickSeatBlockStatus);
            }

            // Quick seat block types
            if (constants.quickSeatBlockType != null)
            {
                QuickSeatBlockTypes = new QuickSeatBlockTypeIds(constants.quickSeatBlockType);
            }

            if (constants.randomPrizeAutomaticActions != null)
            {
                RandomPrizeAutomaticActions = new RandomPrizeAutomaticActionIds(constants.randomPrizeAutomaticActions);
            }

            // Game appearance client types
            if (constants.gameClientAppearanceTypes != null)
            {
                GameClientAppearanceTypes = new BLGameClientAppearanceTypes(constants.gameClientAppearanceTypes);
            }

            // Tournament opponent suspicion types
            if (constants.tournamentOpponentSuspicions != null)
            {
                TournamentOpponentSuspicions = new TournamentOpponentSuspicionsIds(constants.tournamentOpponentSuspicions);
            }

            // Cash drop prize type IDs
            if (constants.cashDropPrizeTypes != null)
            {
                CashDropPrizeTypeIds = new CashDropPrizeTypeIds(constants.cashDropPrizeTypes);
            }

            if (constants.dropStatuses != null)
            {
                DropStatusIds = new DropStatusIds(constants.dropStatuses);
            }

            if (constants.datePeriods != null)
            {
                DatePeriodIds = new DatePeriodIds(constants.datePeriods);
            }

            // Clan game templates
            if (constants.clanGameTemplateStatuses != null)
            {
                ClanGameTemplateStatuses = new ClanGameTemplateStatusIds(constants.clanGameTemplateStatuses);
            }

            if (constants.clanTransferStatuses != null)
            {
                ClanTransferStatuses = new ClanTransferStatusesIds(constants.clanTransferStatuses);
            }

            if (constants.priceTypes != null)
            {
                PriceTypeIds = new PriceTypeIds(constants.priceTypes);
            }

            if (constants.productTypes != null)
            {
                ProductTypeIds = new ProductTypeIds(constants.productTypes);
            }

            if (constants.productStatuses != null)
            {
                ProductStatusIds = new ProductStatusIds(constants.productStatuses);
            }

            // Hand Player Attributes
            if (constants.playerHandAttribute != null)
            {
                PlayerHandAttributeTypeIds = new PlayerHandAttributeTypeIds(constants.playerHandAttribute);
            }

            if (constants.playerHandAttributeGroup != null)
            {
                PlayerHandAttributeGroup = new PlayerHandAttributeGroupIds(constants.playerHandAttributeGroup);
            }

            // Integer Type Field Values
            if (constants.prizesDistributionRules != null)
            {
                PrizesDistributionRules = new PrizesDistributionRuleIds(constants.prizesDistributionRules);
            }

            if (constants.promotionPayoutDetailsType != null)
            {
                PromotionPayoutDetailsTypeIds = new PromotionPayoutDetailsTypeIds(constants.promotionPayoutDetailsType);
            }

            if (constants.promoCodeAliasStatus != null)
            {
                PromoCodeAliasStatusIds = new PromoCodeAliasStatusIds(constants.promoCodeAliasStatus);
            }

            if (constants.ticketAutoUsagePolicy != null)
            {
                TicketAutoUsagePolicyIds = new TicketAutoUsagePolicyIds(constants.ticketAutoUsagePolicy);
            }

            if (constants.ticketUnregPolicy != null)
            {
                TicketUnregPolicyIds = new TicketUnregPolicyIds(constants.ticketUnregPolicy);
            }

            if (constants.downgradeLevelRule != null)
            {
                DowngradeLevelRuleId = new DowngradeLevelRuleId(constants.downgradeLevelRule);
            }

            if (constants.paymentSystemPropertyTypes != null)
            {
                PaymentSystemPropertyTypes = new PaymentSystemPropertyTypeIds(constants.paymentSystemPropertyTypes);
            }

            if (constants.avatarsPackStatus != null)
            {
                AvatarsPackStatusIds = new AvatarsPackStatusIds(constants.avatarsPackStatus);
            }

            if (constants.avatarType != null)
            {
                AvatarTypeIds = new AvatarTypeIds(constants.avatarType);
            }

            if (constants.playerAttributeValueImportance != null)
            {
                PlayerAttributeValueImportanceIds = new PlayerAttributeValueImportanceIds(constants.playerAttributeValueImportance);
            }

            if (constants.playerAttributeTypes != null)
            {
                PlayerAttributeTypesIds = new PlayerAttributeTypeIds(constants.playerAttributeTypes);
            }

            if (constants.playerAttributeImportance != null)
            {
                PlayerAttributeImportanceIds = new PlayerAttributeImportanceIds(constants.playerAttributeImportance);
            }

            if (constants.gameClientGameAppearanceType != null)
            {
                GameClientAppearanceGameTypeId = new GameClientAppearanceGameTypeId(constants.gameClientGameAppearanceType);
            }

            if (constants.remoteGameType != null)
            {
                RemoteGameTypeIds = new RemoteGameTypeIds(constants.remoteGameType);
            }

            if (constants.gameClientAppearanceGamesListType != null)
            {
                GameClientAppearanceGamesListTypeId = new GameClientAppearanceGamesListTypeId(constants.gameClientAppearanceGamesListType);
            }

            if (constants.storedFileType != null)
            {
                DocumentTypeId = new DocumentTypeId(constants.storedFileType);
            }

            if (constants.storedFileStatus != null)
            {
                DocumentStatusId = new DocumentStatusId(constants.storedFileStatus);
            }
        }

        //Black list type values
        public BLBlackListTypes BlackListTypes { get; }
        
        //Campaign type values
        public BLCampaignTypes CampaignTypes { get; }

        // Captcha result values
        public BLCaptchaResults CaptchaResults { get; }

        // Cash drop payout date types
        public BLCashDropPayoutDateType CashDropPayoutDateType { get; }

        //Email template type values
        public BLEmailTemplateTypes EmailTemplateTypes { get; }
        
        //Suspicion values
        public BLPaymentOperationStatuses PaymentOperationStatuses { get; } = new BLPaymentOperationStatuses();
        /// <summary>
        /// This property is filled from constants.suspicions. The "Suspicion values" comment above
        /// sits over PaymentOperationStatuses, which comes first.
        /// </summary>
        public BLSuspicionsTypes Suspicions { get; }
        /// <summary>
        /// Has an initializer, so it is never null. It may still be uninitialised when the server
        /// omits webmasterStatuses.
        /// </summary>
        public BLWebmasterStatuses WebmasterStatuses { get; } = new BLWebmasterStatuses();
        /// <summary>
        /// Has an initializer, so it is never null. It may still be uninitialised when the server
        /// omits agentStatuses.
        /// </summary>
        public BLAgentStatuses AgentStatuses { get; } = new BLAgentStatuses();
        /// <summary>
        /// Has an initializer, so it is never null. It is filled by Init in the constructor.
        /// </summary>
        public BLCashoutStatus CashoutStatus { get; } = new BLCashoutStatus();
        /// <summary>
        /// Has an initializer, so it is never null. It is filled by Init in the constructor.
        /// </summary>
        public Base.BLExpressionsValidityCheck ExpValCheck { get; } = new Base.BLExpressionsValidityCheck();
        /// <summary>
        /// Null when the server sends no auditLogObjectType table.
        /// </summary>
        public BLAuditLogObjectType AuditLogObjectTypes { get; }
        /// <summary>
        /// Null when the server sends no auditLogOperationCategory table.
        /// </summary>
        public BLAuditLogOperationCategory AuditLogOperationCategory { get; }
        /// <summary>
        /// Null when the server sends no auditLogOperationTypes table.
        /// </summary>
        public BLAuditLogOperationTypes AuditLogOperationTypes { get; }
        /// <summary>
        /// Has an initializer, so it is never null. It is filled by Init from
        /// registrationInfoGroupTypes.
        /// </summary>
        public BLRegistrationInfoGroupTypes RegistrationInfoGroupTypes { get; } = new BLRegistrationInfoGroupTypes();
        // Player status constatnts
        public BLPlayerStatus PlayerStatus { get; }

        /// <summary>
        /// Null when the server sends no playerStatsSettingsStatus table.
        /// </summary>
        public BLPlayerStatsSettingsStatus PlayerStatsSettingsStatus { get; }

        // Tournament attribute group IDs
        public TournamentAttributeGroupIds TournamentAttributeGroups { get; }

        // Poker table attribute group IDs
        public PokerTableAttributeGroupIds PokerTableAttributeGroups { get; }

        // Tournament attribute IDs
        public TournamentAttributeIds TournamentAttributeIds { get; }

        // Poker table attributes
        public BLPokerTableAttributes PokerTableAttributes { get; }

        // Payment system values
        public BLPaymentSystemsTypes Paymentsystem { get; }

        // Payment processing statuses
        public BLManualPaymentOperationProcessingStatuses PaymentProcessingStatus { get; } = new BLManualPaymentOperationProcessingStatuses();

        // Bot strategy statuses
        public BLSimulatorStrategyStatus SimulatorStrategyStatus { get; }

        // Bot settings statuses
        public BLBotSettingsStatus BotSettingsStatus { get; }

        // User types (administrator/webmaster) init
        public BLUserTypes UserTypes { get; }

        // User access areas (player portal/tableau/finances) init
        public BLUserAccessAreas UserAccessAreas { get; }

        // User access rule statuses (active / inactive) init
        public BLUserAccessRuleStatuses UserAccessRuleStatuses { get; }

        // Tourney types
        public BLTourneyTypes TourneyTypes { get; }

        // Game machine status
        public BLGameMachineStatus GameMachineStatus { get; }

        // Club game types
        public BLClubGameTypes ClubGameTypes { get; }

        // Poker game types
        public BLPokerGameTypes PokerGameTypes { get; }

        // Tourney settings status
        public BLTourneySettingsStatuses TourneySettingsStatuses { get; }

        // Tourney series status
        public BLTourneySeriesStatuses TourneySeriesStatuses { get; }

        // Wallet pocket types
        public BLWalletPocket WalletPocket { get; }

        // News status types
        public BLNewsStatuses NewsStatuses { get; }

        // Content formats
        public ContentFormats ContentFormats { get; }

        // Transfer direction types
        public BLTransferDirectionTypes TransferDirectionTypes { get; }

        // Prepaid card status
        public BLPrepaidCardStatuses PrepaidCardStatuses { get; }

        // Promo bonus history types
        public BLPromoBonusHistoryType PromoBonusHistoryType { get; }

        // Payout structure types
        public BLPayoutStructureTypes PayoutStructureTypes { get; }

        // Payout ticket types
        public BLPayoutTicketTypes PayoutTicketTypes { get; }

        // Player group status
        public BLPlayerGroupStatus PlayerGroupStatus { get; }

        // Ticket statuse types
        public BLTicketStatuses TicketStatuses { get; }

        // Shared types
        public BLSharedTypes SharedTypes { get; }

        // Rummy types
        public BLRummyTypes RummyTypes { get; }

        // Tournament schedule types
        public BLScheduleTypes ScheduleTypes { get; }

        // Session client types
        public BLSessionClientCategory SessionClientCategory { get; }

        /// <summary>
        /// Filled from sessionClientTypes. It is separate from SessionClientCategory, and either
        /// one can be null without the other.
        /// </summary>
        public BLSessionClientTypes SessionClientTypes { get; }

        // Tournament statuses
        public BLTournamentStatuses TournamentStatuses { get; }

        // Used game parameters
        public BLUsedGameParameters UsedGameParameters { get; }

        // Math simulations ui renderers
        public BLCasinoGameMathGui CasinoGameMathGui { get; }

        /// <summary>
        /// Null when the server sends no referredStatusType. When present, it holds only the
        /// disabled, enabled and moved values.
        /// </summary>
        public BLReferredStatusType ReferredStatusType { get; }

        // Game group types
        public BLGameGroupTypes GameGroupTypes { get; }

        // Currency step period between subsequent calls for each external service account in miliseconds
        public long CurrencyRetriverTaskPeriod { get; }
              
        // Day of month types        
        public BLDayOfMonthTypes DayOfMonthTypes { get; }

        // Games filter configuration
        public BLGamesConfigOptions GamesConfigOptions { get; }

        // Comp Points Structure Types
        public BLCompPointsStructureTypes CompPointsStructureTypes { get; }

        // Reporting Condition Operation Ids
        public BLConditionOperationsIds ConditionOperationsIds { get; }

        // Transaction operations for filtering in transactions list
        public BLTransactionOperations TransactionOperations { get; }

        // Condition object types
        public BLConditionObjectTypes ConditionObjectTypes { get; }

        // Contest statuses
        public ContestStatusIds ContestStatuses { get; }

        // Message statuses
        public BLMessageStatuses MessageStatuses { get; }

        // Mission system message types
        public BLMissionTypes MissionTypes { get; }

        //Message internal link types
        public BLMessageInternalLinkTypes MessageInternalLinkTypes { get; } 

        //Tournament tables types
        public BLTourneyTablesTypes TourneyTablesTypes { get; } 

        // User permissions disabled
        public BLBaseGUID UserPermissionsDisabled { get; } 

        // Game adjustment type
        public BLGameAdjustmentType GameAdjustmentType { get; }

        // Failed login action types
        public BLFailedLoginActionTypes FailedLoginActionTypes { get; }

        // Game category
        public BLGameCategory GameCategory { get; }

        // Transfer statuses
        public BLTransferStatuses TransferStatuses { get; }

        // Registration field status
        public BLRegistrationFieldStatus RegistrationFieldStatus { get; }

        // Remote bet session statuses
        public BLRemoteGameSessionStatus RemoteGameSessionStatus { get; }

        // Simulator strategy type
        public BLBotStrategyTypes BotStrategyTypes { get; }

        // Comp points exchange type
        public BLCompPointsExchangeType CompPointsExchangeType { get; }

        // Late registration type
        public BLLateRegistrationType LateRegistrationType { get; }

        // Payment type for prepaid cards emission
        public BLPrepaidCardsEmissionPaymentType PrepaidCardsEmissionPaymentType { get; }

        // Game restriction type
        public BLGameRestrictionType GameRestrictionType { get; }

        // Game restriction period type
        public BLGameRestrictionPeriodType GameRestrictionPeriodType { get; }

        // Tournament registration type id
        public BLTournamentRegistrationTypes TournamentRegistrationTypes { get; }

        //Registration field not mandatory constatnts
        public BLRegistrationFieldNames RegistrationFieldNames { get; }

        //Transactions - PromoCodeType
        public BLTransactionPromoCodeType TransactionPromoCodeType { get; }

        //Transactions - PromoCodeStatus
        public BLTransactionPromoCodeStatus TransactionPromoCodeStatus { get; }

        //Jackpot type
        public BLJackpotType JackpotType { get; }

        // Knockout type
        public BLKnockoutType KnockoutType { get; }

        //Jackpot
        public BLJackpotStatus JackpotStatus { get; }

        //Avatar statuses
        public BLAvatarStatuses AvatarStatuses { get; }

        //Bonus token statuses
        public BLTamperTokenStatuses TamperTokenStatuses { get; }

        //Remote History Activity Status
        public BLRemoteHistoryActivityStatus RemoteHistoryActivityStatus { get; }

        //Levels Constants
        public BLLevelsVisibility LevelsVisibility { get; }

        // Leaderboards
        public ContestTypeIds LeaderboardTypes { get; }

        // Result display settings
        public ContestRankStatusIds ContestRankStatusIds { get; }

        // Leaderboards schedule period type ids
        public ContestSchedulePeriodIds LeaderboardSchedulePeriodIds { get; }

        // Leaderboards settings status ids
        public ContestSettingsStatusIds LeaderboardSettingsStatusIds { get; }

        // Show inactive contests period
        public ShowInactiveContestsPeriod ShowInactiveContestsPeriod { get; }

        //Requsted Reports
        public BLRequestedReportStatuses RequestedReportStatuses { get; }

        //Requsted Reports
        public BLRequestedReportTypes RequestedReportTypes { get; }

        //Geo Ip Provider
        public BLGeoIpProviderTypes GeoIpProviderTypes { get; }

        //Default country id (n/a)
        public BLBaseGUID NaCountryId { get; }

        // Promotion statuses
        public BLPromotionStatuses PromotionStatuses { get; }

        // Tournament result notification types
        public BLTournamentResultNotificationType TournamentResultNotificationType { get; }

        // Player sex types
        public BLPlayerSexTypes PlayerSexTypes { get; }

        // Integration types
        public BLIntegrationTypes IntegrationTypes { get; }

        // Payment mean statuses
        public BLPaymentMeanStatuses PaymentMeanStatuses { get; }

        // Payment mean current state
        public BLHasPaymentMeanStates HasPaymentMeanStates { get; }

        // Promo usage statuses
        public BLPromoUsageStatuses PromoUsageStatuses { get; }
        
        // P2P campaign types
        public BLP2PCampaignTypes P2PCampaignTypes { get; }

        // P2P expiration date reference types
        public BLP2PExpirationDateReferenceType P2PExpirationDateReferenceType { get; }

        // Promo bonus statuses
        public BLPromoBonusStatuses PromoBonusStatuses { get; }

        // Game bonus statuses
        public BLGameBonusStatuses GameBonusStatuses { get; }

        // Promo type - regular or contest-based promo code
        public BLPromoTypes PromoTypes { get; }

        // Action initiator types
        public BLInitiatorTypes InitiatorTypes { get; }

        // Admin statuses
        public BLAdminStatuses AdminStatuses { get; }

        // Bonus setting types
        public BLBonusSettingTypes BonusSettingTypes { get; }

        // Promotion priority  
        public BLPromotionPriorities PromotionPriorities { get; }

        // Promotion recurrence
        public BLPromotionRecurrence PromotionRecurrence { get; }

        // Promotion deferred payment
        public BLPromotionDeferredPayment PromotionDeferredPayment { get; }

        // Medal types
        public BLMedalTypes MedalTypes { get; }

        // Tournament break type
        public BLTournamentBreakType TournamentBreakType { get; }

        // Tournament jackpot payout usages
        public TournamentPrizePoolUsageIds TournamentPrizePoolUsages { get; }

        // Tournament break period
        public BLTournamentBreakPeriod TournamentBreakPeriod { get; }

        // Game meta types
        public BLGameMetaTypes GameMetaTypes { get; }

        // Custom field types
        public BLCustomFields CustomFields { get; }

        // Login types
        public BLLoginTypes LoginTypes { get; }

        // OFC Scoring types
        public BLOfcScoringTypes OfcScoringTypes { get; }

        // OFC Royalty types
        public BLOfcRoyaltyTypes OfcRoyaltyTypes { get; }

        // OFC Fantasy types
        public BLOfcFantasyTypes OfcFantasyTypes { get; }

        // Online players session type
        public BLOnlinePlayersSessionType OnlinePlayersSessionType { get; }

        // Player group usage types
        public BLPlayerGroupUsageType PlayerGroupUsageType { get; }

        // Player notification schedule/repeat types
        public BLPlayerNotificationScheduleType PlayerNotificationScheduleType { get; }

        // Player notification types
        public BLPlayerNotificationType PlayerNotificationType { get; }

        // Remote history activity categories
        public BLRemoteHistoryActivityCategory RemoteHistoryActivityCategory { get; }

        // Query filter type IDs
        public QueryFilterTypeIds QueryFilterTypeIds { get; }

        // Ticket types init
        public BLTicketType TicketType { get; }

        // Text source types
        public BLTextSourceType TextSourceType { get; }

        // Tournament entry types
        public BLTournamentEntryType TournamentEntryType { get; }

        // Tournament player status
        public BLTournamentPlayerStatus TournamentPlayerStatus { get; }

        // Play tournaments mission player must
        public BLPlayTournamentsMissionPlayerMust PlayTournamentsMissionPlayerMust { get; }

        // Games lists coloring types
        public BLGamesListsColoringType GamesListsColoringType { get; }

        // Instant prize pockets
        public BLInstantPrizePocket InstantPrizePocket { get; }

        // Promo wallet pocket types
        public BLPromoWalletPocketType PromoWalletPocketType { get; }

        // Cp-exchange counter periods
        public BLCpExchangeCounterPeriods CpExchangeCounterPeriods { get; }

        // Game filter categories
        public BLGameFilterCategories GameFilterCategories { get; }

        // Top players filters
        public BLTopPlayersFilterType TopPlayersFilterType { get; }

        //Ban statuses
        public BLBanStatuses BanStatuses { get; }
        //Ban type
        public BLBanTypes BanTypes { get; }
        //Ban errors
        public BLBanErrors BanErrors { get; }
        //Unban erroes
        public BLUnbanErrors UnbanErrors { get; }

        //Chat access categories
        public BLChatAccessibilities ChatAccessibilities { get; }

        // Password types
        public BLPasswordTypes PasswordTypes { get; }

        // Player metrics type
        public BLPlayerMetricsTypes PlayerMetricsTypes { get; }

        // Metrics by dimensions
        public BLMetricsDimensionTypes MetricsDimensionTypes { get; }

        // Level expiration types
        public BLLevelExpirationType LevelExpirationTypes { get; }

        // Payment means categories
        public BLPaymentMeansPropertyCategories PaymentMeansPropertyCategories { get; }

        // Payment means types
        public BLPaymentMeansPropertyTypes PaymentMeansPropertyTypes { get; }

        // Game machine availability types
        public BLSlotMachineAvailabilityTypes SlotMachineAvailabilityTypes { get; }

        // Hand history actions
        public BLHandHistoryActionType HandHistoryActionType { get; }

        // Blind types
        public BLBlindPosition BlindPosition { get; }

        //Clan join request
        public ClanJoiningRequestStatusIds ClanJoiningRequestStatuses { get; }

        // Clan member role values
        public ClanMemberRoleIds ClanMemberRoles { get; }

        // Clan member statuses
        public ClanMemberStatusIds ClanMemberStatuses { get; }

        // Clan statuses
        public ClanStatusIds ClanStatuses { get; }

        // Quick seat block fields
        public QuickSeatBlockFieldIds QuickSeatBlockFieldIds { get; }

        // Quick seat block statuses
        public QuickSeatBlockStatusIds QuickSeatBlockStatuses { get; }

        // Quick seat block types
        public QuickSeatBlockTypeIds QuickSeatBlockTypes { get; }

        /// <summary>
        /// Null when the server sends no randomPrizeAutomaticActions table.
        /// </summary>
        public RandomPrizeAutomaticActionIds RandomPrizeAutomaticActions { get; }

        // Game appearance client types
        public BLGameClientAppearanceTypes GameClientAppearanceTypes { get; }

        // Tournament opponent suspicion values
        public TournamentOpponentSuspicionsIds TournamentOpponentSuspicions { get; }

        // Cash drop prize types
        public CashDropPrizeTypeIds CashDropPrizeTypeIds { get; }

        /// <summary>
        /// Null when the server sends no dropStatuses table.
        /// </summary>
        public DropStatusIds DropStatusIds { get; }

        /// <summary>
        /// Null when the server sends no datePeriods table.
        /// </summary>
        public DatePeriodIds DatePeriodIds { get; }

        /// <summary>
        /// Null when the server sends no clanGameTemplateStatuses table.
        /// </summary>
        public ClanGameTemplateStatusIds ClanGameTemplateStatuses { get; }

        /// <summary>
        /// Null when the server sends no clanTransferStatuses table.
        /// </summary>
        public ClanTransferStatusesIds ClanTransferStatuses { get; }

        /// <summary>
        /// Null when the server sends no priceTypes table.
        /// </summary>
        public PriceTypeIds PriceTypeIds { get; }

        /// <summary>
        /// Null when the server sends no productTypes table.
        /// </summary>
        public ProductTypeIds ProductTypeIds { get; }

        /// <summary>
        /// Null when the server sends no productStatuses table.
        /// </summary>
        public ProductStatusIds ProductStatusIds { get; }

        /// <summary>
        /// Filled from playerHandAttribute. Null when that table is absent.
        /// </summary>
        public PlayerHandAttributeTypeIds PlayerHandAttributeTypeIds { get; }

        /// <summary>
        /// Filled from playerHandAttributeGroup. Null when that table is absent.
        /// </summary>
        public PlayerHandAttributeGroupIds PlayerHandAttributeGroup { get; }

        /// <summary>
        /// Null when the server sends no prizesDistributionRules table.
        /// </summary>
        public PrizesDistributionRuleIds PrizesDistributionRules { get; }

        /// <summary>
        /// Filled from promotionPayoutDetailsType. Null when that table is absent.
        /// </summary>
        public PromotionPayoutDetailsTypeIds PromotionPayoutDetailsTypeIds { get; }

        /// <summary>
        /// Filled from promoCodeAliasStatus. Null when that table is absent.
        /// </summary>
        public PromoCodeAliasStatusIds PromoCodeAliasStatusIds { get; }

        /// <summary>
        /// Filled from ticketAutoUsagePolicy. Null when that table is absent.
        /// </summary>
        public TicketAutoUsagePolicyIds TicketAutoUsagePolicyIds { get; }

        /// <summary>
        /// Filled from ticketUnregPolicy. Null when that table is absent.
        /// </summary>
        public TicketUnregPolicyIds TicketUnregPolicyIds { get; }

        /// <summary>
        /// Unlike most properties here, this one has a public setter. Any code holding the instance
        /// can replace or clear it after construction, so the value read later may not be the one
        /// the server sent.
        /// </summary>
        public DowngradeLevelRuleId DowngradeLevelRuleId { get; set; }

        /// <summary>
        /// Has a public setter, so it can change after construction. It starts as null when the
        /// server sends no paymentSystemPropertyTypes.
        /// </summary>
        public PaymentSystemPropertyTypeIds PaymentSystemPropertyTypes { get; set; } 

        /// <summary>
        /// Has a public setter, so it can change after construction. It starts as null when
        /// avatarsPackStatus is absent.
        /// </summary>
        public AvatarsPackStatusIds AvatarsPackStatusIds { get; set; }

        /// <summary>
        /// Has a public setter, so it can change after construction. It starts as null when
        /// avatarType is absent.
        /// </summary>
        public AvatarTypeIds AvatarTypeIds { get; set; }

        /// <summary>
        /// Null when the server sends no playerAttributeValueImportance table.
        /// </summary>
        public PlayerAttributeValueImportanceIds PlayerAttributeValueImportanceIds { get; }

        /// <summary>
        /// The property name ends in "TypesIds" while its type is PlayerAttributeTypeIds. It is
        /// filled from playerAttributeTypes.
        /// </summary>
        public PlayerAttributeTypeIds PlayerAttributeTypesIds { get; }

        /// <summary>
        /// Null when the server sends no playerAttributeImportance table.
        /// </summary>
        public PlayerAttributeImportanceIds PlayerAttributeImportanceIds { get; }

        /// <summary>
        /// Filled from gameClientGameAppearanceType. Null when that table is absent.
        /// </summary>
        public GameClientAppearanceGameTypeId GameClientAppearanceGameTypeId { get; }

        /// <summary>
        /// Filled from remoteGameType. Null when that table is absent.
        /// </summary>
        public RemoteGameTypeIds RemoteGameTypeIds { get; }

        /// <summary>
        /// Null when the server sends no gameClientAppearanceGamesListType table.
        /// </summary>
        public GameClientAppearanceGamesListTypeId GameClientAppearanceGamesListTypeId { get; }

        /// <summary>
        /// Filled from the server's storedFileType table. Null when that table is absent.
        /// </summary>
        public DocumentTypeId DocumentTypeId { get; }
        /// <summary>
        /// Filled from the server's storedFileStatus table. Null when that table is absent.
        /// </summary>
        public DocumentStatusId DocumentStatusId { get; }
    }
}
