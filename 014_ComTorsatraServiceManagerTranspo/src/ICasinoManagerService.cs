using System;
using System.Linq;

using Newtonsoft.Json;
using System.Threading.Tasks;


namespace Com.Torsatra.ServiceManager.TransportLayer
{
    /// <summary>
    /// The service provides the view of other services.
    /// </summary>
    public interface ICasinoManagerService
    {
        /// <summary>
        /// Calculates parameters for rule mechanics of current canceled tournament state.
        /// </summary>
        Task<TReturnObjects> CanceledTournament_calculateRuleParameters(string sessionId, TCanceledTournamentCalculateRuleParametersArgs args);

        /// <summary>
        /// Distributes prizes according to the rule mechanics.
        /// </summary>
        Task<TReturnObjects> CanceledTournament_distributePrizes(string sessionId, TCanceledTournamentDistributePrizesArgs args);

        /// <summary>
        /// Gets players of canceled tournament.
        /// </summary>
        Task<TReturnObjects> CanceledTournament_getPlayers(string sessionId, TCanceledTournamentGetPlayersArgs args);

        /// <summary>
        /// Gets state of canceled tournament.
        /// </summary>
        Task<TReturnObjects> CanceledTournament_getState(string sessionId, TGuid tournamentGuid);

        /// <summary>
        /// Activates selected clan members
        /// </summary>
        Task<TReturnObjects> activateClanMembers(string sessionId, TGuid[] memberGuids);

        /// <summary>
        /// activateGeoIpProvider
        /// </summary>
        Task<TReturnObjects> activateGeoIpProvider(string sessionId, TGuid providerType);

        /// <summary>
        /// activatePrepaidCards
        /// </summary>
        Task<TReturnObjects> activatePrepaidCards(string sessionId, TActivatePrepaidCardsArgs args);

        /// <summary>
        /// addContestParticipant
        /// </summary>
        Task<TReturnObjects> addContestParticipant(string sessionId, TAddContestParticipantArgs args);

        /// <summary>
        /// addLotteryPrizePayment
        /// </summary>
        Task<TReturnObjects> addLotteryPrizePayment(string sessionId, TAddLotteryPrizePaymentArgs args);

        /// <summary>
        /// addPlayerDocument
        /// </summary>
        Task<TReturnObjects> addPlayerDocument(string sessionId, TAddPlayerDocumentArgs args);

        /// <summary>
        /// Generate new aliases and save them in database.
        /// </summary>
        Task<TReturnObjects> addPromoCodeAliases(string sessionId, TGuid promoCodeGuid, int aliasesCount);

        /// <summary>
        /// adjustTournamentMoney
        /// </summary>
        Task<TReturnObjects> adjustTournamentMoney(string sessionId, TAdjustTournamentMoneyArgs args);

        /// <summary>
        /// Appoints selected clan members to role by selected role guid
        /// </summary>
        Task<TReturnObjects> appointClanMembersToRole(string sessionId, TGuid[] memberGuids, TGuid role);

        /// <summary>
        /// approveClanJoiningRequests
        /// </summary>
        Task<TReturnObjects> approveClanJoiningRequests(string sessionId, TGuid[] requestGuids);

        /// <summary>
        /// approvePlayerDocuments
        /// </summary>
        Task<TReturnObjects> approvePlayerDocuments(string sessionId, TGuid[] documentIds, System.Boolean markPlayerFieldAsVerified);

        /// <summary>
        /// approvePlayerToPlayerTransfer
        /// </summary>
        Task<TReturnObjects> approvePlayerToPlayerTransfer(string sessionId, TGuid transferId, TGuid transferType);

        /// <summary>
        /// archiveAvatarsPacks
        /// </summary>
        Task<TReturnObjects> archiveAvatarsPacks(string sessionId, TGuid[] guids);

        /// <summary>
        /// archiveNews
        /// </summary>
        Task<TReturnObjects> archiveNews(string sessionId, TGuid[] newsGuids);

        /// <summary>
        /// Asks a player to pass a captcha on a game session that has already started.
        /// </summary>
        Task<TReturnObjects> askCaptchaForGameSession(string sessionId, TGuid gameSessionGuid);

        /// <summary>
        /// Asks a player to pass a captcha on a tournament that has already started.
        /// </summary>
        Task<TReturnObjects> askCaptchaForTournamentPlayer(string sessionId, TGuid tournamentPlayerGuid);

        /// <summary>
        /// assignCompPointsLevelToPlayer
        /// </summary>
        Task<TReturnObjects> assignCompPointsLevelToPlayer(string sessionId, TGuid levelGuid, TGuid[] playerGuids, System.String description, System.Boolean sendNotification);

        /// <summary>
        /// assignPrepaidCards
        /// </summary>
        Task<TReturnObjects> assignPrepaidCards(string sessionId, TAssignPrepaidCardsArgs args);

        /// <summary>
        /// banPlayerInTournament
        /// </summary>
        Task<TReturnObjects> banPlayerInTournament(string sessionId, TBanPlayerInTournamentArgs args);

        /// <summary>
        /// banPlayerOnTable
        /// </summary>
        Task<TReturnObjects> banPlayerOnTable(string sessionId, TBanPlayerOnTableArgs args);

        /// <summary>
        /// cancelActiveQuery
        /// </summary>
        Task<TReturnObjects> cancelActiveQuery(string sessionId, TCancelActiveQueryArgs query);

        /// <summary>
        /// cancelPlayerNotification
        /// </summary>
        Task<TReturnObjects> cancelPlayerNotification(string sessionId, TGuid notificationId);

        /// <summary>
        /// cancelPlayerToPlayerTransfer
        /// </summary>
        Task<TReturnObjects> cancelPlayerToPlayerTransfer(string sessionId, TGuid transferId, TGuid transferType);

        /// <summary>
        /// cancelPrepaidCards
        /// </summary>
        Task<TReturnObjects> cancelPrepaidCards(string sessionId, TGuid[] cardIds, System.String reason);

        /// <summary>
        /// Removes a request from the system.
        /// </summary>
        Task<TReturnObjects> cancelRequestedReport(string sessionId, TGuid reportGuid);

        /// <summary>
        /// cancelTournament
        /// </summary>
        Task<TReturnObjects> cancelTournament(string sessionId, TCancelTournamentArgs args);

        /// <summary>
        /// Changes PermissionsGroup of several agents.
        /// The 'all agents' flag gives permission to change whole subtree of all passed agents.
        /// </summary>
        Task<TReturnObjects> changeAgentsPermissionsGroup(string sessionId, TGuid[] ids, TGuid groupGuid, System.Boolean withAllSubAgents);

        /// <summary>
        /// changeBlackLabelState
        /// </summary>
        Task<TReturnObjects> changeBlackLabelState(string sessionId, TBlackLabelSettings args);

        /// <summary>
        /// changeLockedBonusStatus
        /// </summary>
        Task<TReturnObjects> changeLockedBonusStatus(string sessionId, TChangeLockedBonusStatusArgs args);

        /// <summary>
        /// changeMailingListRecordState
        /// </summary>
        Task<TReturnObjects> changeMailingListRecordState(string sessionId, TMailingListChanges changes);

        /// <summary>
        /// changePlayerDocumentStatus
        /// </summary>
        Task<TReturnObjects> changePlayerDocumentStatus(string sessionId, TGuid documentId, TGuid documentStatus);

        /// <summary>
        /// changePlayerDocumentType
        /// </summary>
        Task<TReturnObjects> changePlayerDocumentType(string sessionId, TGuid documentId, TGuid documentType);

        /// <summary>
        /// changePromotionUsageStatus
        /// </summary>
        Task<TReturnObjects> changePromotionUsageStatus(string sessionId, TChangePromotionUsageStatusArgs args);

        /// <summary>
        /// changeWholeMailingListRecordState
        /// </summary>
        Task<TReturnObjects> changeWholeMailingListRecordState(string sessionId, string queryId, System.Boolean selected);

        /// <summary>
        /// checkLotteryTickets
        /// </summary>
        Task<TReturnObjects> checkLotteryTickets(string sessionId, TCheckLotteryTicketsArgs args);

        /// <summary>
        /// checkPrepaidCardsBeforeActivation
        /// </summary>
        Task<TReturnObjects> checkPrepaidCardsBeforeActivation(string sessionId, TPrepaidCardIdentifiers identifiers);

        /// <summary>
        /// checkPrepaidCardsBeforeAssignment
        /// </summary>
        Task<TReturnObjects> checkPrepaidCardsBeforeAssignment(string sessionId, TPrepaidCardIdentifiers identifiers);

        /// <summary>
        /// checkUserAccess
        /// </summary>
        Task<TReturnObjects> checkUserAccess(string sessionId, TGuid userType, string userLogin, string userIp, TGuid[] ruleGuids);

        /// <summary>
        /// clearSecretQuestion
        /// </summary>
        Task<TReturnObjects> clearSecretQuestion(string sessionId, TGuid playerGuid);

        /// <summary>
        /// closeContest
        /// </summary>
        Task<TReturnObjects> closeContest(string sessionId, TCloseContestArgs args);

        /// <summary>
        /// Closes selected poker table
        /// </summary>
        Task<TReturnObjects> closePokerTable(string sessionId, TGuid tableId, System.Boolean force);

        /// <summary>
        /// closePromotion
        /// </summary>
        Task<TReturnObjects> closePromotion(string sessionId, TGuid promotionGuid);

        /// <summary>
        /// closeRemoteGameSession
        /// </summary>
        Task<TReturnObjects> closeRemoteGameSession(string sessionId, TRemoteGameSession remoteSession);

        /// <summary>
        /// closeRummyTable
        /// </summary>
        Task<TReturnObjects> closeRummyTable(string sessionId, TRummyTable table, System.Boolean force);

        /// <summary>
        /// closeTamperToken
        /// </summary>
        Task<TReturnObjects> closeTamperToken(string sessionId, TGuid tokenGuid, System.String comment);

        /// <summary>
        /// commitTransaction
        /// </summary>
        Task<TReturnObjects> commitTransaction(string sessionId, TGuid transactionId);

        /// <summary>
        /// Completes selected poker live tournament
        /// </summary>
        Task<TReturnObjects> completePokerLiveTournament(string sessionId, TGuid tournamentId);

        /// <summary>
        /// Continues select tournaments.
        /// </summary>
        Task<TReturnObjects> continueAllTournaments(string sessionId);

        /// <summary>
        /// Continues tournament.
        /// </summary>
        Task<TReturnObjects> continueTournament(string sessionId, TGuid[] tournamentGuids);

        /// <summary>
        /// convertTournamentTicketsToCash
        /// </summary>
        Task<TReturnObjects> convertTournamentTicketsToCash(string sessionId, TGuid[] ticketGuids);

        /// <summary>
        /// convertTournamentTicketsToTournamentMoney
        /// </summary>
        Task<TReturnObjects> convertTournamentTicketsToTournamentMoney(string sessionId, TGuid[] ticketGuids);

        /// <summary>
        /// countTournamentsByStatus
        /// </summary>
        Task<TReturnObjects> countTournamentsByStatus(string sessionId, TGuid[] statuses);

        /// <summary>
        /// countsSlotMachine
        /// </summary>
        Task<TReturnObjects> countsSlotMachine(string sessionId);

        /// <summary>
        /// createAgent can throw TAgentCreateException
        /// </summary>
        Task<TReturnObjects> createAgent(string sessionId, TAgentPersonal agentPersonal, TAgentRevenueSettings agentRevenueSettings);

        /// <summary>
        /// createAgentPermissionsGroup
        /// </summary>
        Task<TReturnObjects> createAgentPermissionsGroup(string sessionId, TPermissionsGroup group);

        /// <summary>
        /// createBadBeatJackpot
        /// </summary>
        Task<TReturnObjects> createBadBeatJackpot(string sessionId, TJackpot jackpot);

        /// <summary>
        /// createBlindStructure
        /// </summary>
        Task<TReturnObjects> createBlindStructure(string sessionId, TBlindStructure blindStructure);

        /// <summary>
        /// createBountyJackpot
        /// </summary>
        Task<TReturnObjects> createBountyJackpot(string sessionId, TJackpot jackpot);

        /// <summary>
        /// createChinesePokerPointsStructure
        /// </summary>
        Task<TReturnObjects> createChinesePokerPointsStructure(string sessionId, TChinesePokerPointsStructure blindStructure);

        /// <summary>
        /// createClanTable
        /// </summary>
        Task<TReturnObjects> createClanTable(string sessionId, TCreateClanTableArgs args);

        /// <summary>
        /// createMedal
        /// </summary>
        Task<TReturnObjects> createMedal(string sessionId, TMedal medal);

        /// <summary>
        /// createPaymentMeansForAgent can throw TBadAgentStatusException, TBadPaymentMeansPropertyValue, TEmptyMandatoryParameter, TIncorrectParameterLength, TIncorrectParameterFormat, TPaymentMeansTypeIsIntermediary, TPaymentMeansTypeNotFound, TAccountantPasswordInvalidFormat,
        ///TAccountantPasswordAlreadyExists, System.Data.DbOperationSoftException, TChineseRegistrationIsNotEffective, TChineseRegistrationMobileNumberINotCorrect, TChineseRegistrationEmailINotCorrect
        /// //- When mandatory property is empty or null</br> //- When property value is too big or too small
        /// </summary>
        Task<TReturnObjects> createPaymentMeansForAgent(string sessionId, TGuid agentGuid, TGuid paymentMeansTypeGuid, TPaymentMeansProperty[] properties);

        /// <summary>
        /// createPaymentMeansForPlayer can throw TPaymentMeansTypeIsIntermediary, TEmptyMandatoryParameter, TIncorrectParameterLength, TIncorrectParameterFormat, TPaymentMeansTypeNotFound, TAccountantPasswordInvalidFormat,
        ///TAccountantPasswordAlreadyExists, System.Data.DbOperationSoftException, TChineseRegistrationIsNotEffective, TChineseRegistrationMobileNumberINotCorrect, TChineseRegistrationEmailINotCorrect //
        ///When mandatory property is empty or null</br> //- When property value is too big or too small
        /// </summary>
        Task<TReturnObjects> createPaymentMeansForPlayer(string sessionId, TGuid playerGuid, TGuid paymentMeansTypeGuid, TPaymentMeansProperty[] properties);

        /// <summary>
        /// createPlayerAward
        /// </summary>
        Task<TReturnObjects> createPlayerAward(string sessionId, TCreatePlayerAward award);

        /// <summary>
        /// createPlayerStatistics
        /// </summary>
        Task<TReturnObjects> createPlayerStatistics(string sessionId, TPlayerStatisticsSettings settings);

        /// <summary>
        /// createPokerPayoutsStructure
        /// </summary>
        Task<TReturnObjects> createPokerPayoutsStructure(string sessionId, TPayoutStructure payoutStructure);

        /// <summary>
        /// createPrepaidCards
        /// </summary>
        Task<TReturnObjects> createPrepaidCards(string sessionId, TCreatePrepaidCardsArgs args);

        /// <summary>
        /// createRakeStructure
        /// </summary>
        Task<TReturnObjects> createRakeStructure(string sessionId, TRakeStructure blindStructure);

        /// <summary>
        /// createRequestedReport
        /// </summary>
        Task<TReturnObjects> createRequestedReport(string sessionId, TRequestedReportWizard report);

        /// <summary>
        /// Creates authorization for external service if the user is currently logged under their personal credentials.
        /// </summary>
        Task<TReturnObjects> createTmpAuthorizationViaAffiliate(string sessionId, TGuid affiliateId);

        /// <summary>
        /// Creates authorization for external service if the user is currently logged under their personal credentials.
        /// </summary>
        Task<TReturnObjects> createTmpAuthorizationViaAgent(string sessionId, TGuid agentId);

        /// <summary>
        /// Creates authorization for external service if the user is currently logged under their personal credentials.
        /// </summary>
        Task<TReturnObjects> createTmpAuthorizationViaPlayer(string sessionId, TGuid playerId);

        /// <summary>
        /// Creates authorization for external service if the user is currently logged under their personal credentials.
        /// </summary>
        Task<TReturnObjects> createTmpAuthorizationViaUser(string sessionId);

        /// <summary>
        /// createTournamentJackpot
        /// </summary>
        Task<TReturnObjects> createTournamentJackpot(string sessionId, TJackpot jackpot);

        /// <summary>
        /// createTransferBetweenAgentAndPlayer can throw TPlayerDoesNotReferedByAgent, TDepositWithdrawalPaymentsNotAllowedForSuspendedPlayer
        /// </summary>
        Task<TReturnObjects> createTransferBetweenAgentAndPlayer(string sessionId, TGuid recordId, TGuid agentGuid, TGuid playerGuid, TGuid transferGuid, TMoney amount, System.String comment);

        /// <summary>
        /// createTransferBetweenAgents can throw TAgentsWork, TInadmissibleTransferBetweenDefaultAgentAndAgents, TInadmissibleTransferBetweenAgentNotReferedByAgentAndAgents
        /// </summary>
        Task<TReturnObjects> createTransferBetweenAgents(string sessionId, TGuid recordId, TGuid agentGuid, TGuid refAgentGuid, TGuid transferGuid, TMoney amount, System.String comment);

        /// <summary>
        /// createWMaster can throw TWebmasterCreateException
        /// </summary>
        Task<TReturnObjects> createWMaster(string sessionId, TWebmasterPersonal webmaster);

        /// <summary>
        /// deactivatePrepaidCards
        /// </summary>
        Task<TReturnObjects> deactivatePrepaidCards(string sessionId, TGuid[] cardIds);

        /// <summary>
        /// declineClanJoiningRequests
        /// </summary>
        Task<TReturnObjects> declineClanJoiningRequests(string sessionId, TGuid[] requestGuids);

        /// <summary>
        /// declinePlayerDocuments
        /// </summary>
        Task<TReturnObjects> declinePlayerDocuments(string sessionId, TGuid[] documentIds);

        /// <summary>
        /// delBlackListRecords
        /// </summary>
        Task<TReturnObjects> delBlackListRecords(string sessionId, TGuid[] recordsId);

        /// <summary>
        /// delMailTemplates
        /// </summary>
        Task<TReturnObjects> delMailTemplates(string sessionId, TGuid[] templatesGuids);

        /// <summary>
        /// deleteAdminAccessRole
        /// </summary>
        Task<TReturnObjects> deleteAdminAccessRole(string sessionId, TGuid roleGuid);

        /// <summary>
        /// Deletes the selected group of the permissions.
        /// </summary>
        Task<TReturnObjects> deleteAgentPermissionsGroup(string sessionId, TGuid groupId);

        /// <summary>
        /// deleteAvatarsPacks
        /// </summary>
        Task<TReturnObjects> deleteAvatarsPacks(string sessionId, TGuid[] guids);

        /// <summary>
        /// deleteClan
        /// </summary>
        Task<TReturnObjects> deleteClan(string sessionId, TGuid clanGuid);

        /// <summary>
        /// deleteContestPayoutTemplate
        /// </summary>
        Task<TReturnObjects> deleteContestPayoutTemplate(string sessionId, TGuid template);

        /// <summary>
        /// deleteExternalRemoteGame
        /// </summary>
        Task<TReturnObjects> deleteExternalRemoteGame(string sessionId, TGuid gameId);

        /// <summary>
        /// deleteFilter
        /// </summary>
        Task<TReturnObjects> deleteFilter(string sessionId, TGuid filterGuid);

        /// <summary>
        /// deleteGameBonuses
        /// </summary>
        Task<TReturnObjects> deleteGameBonuses(string sessionId, TGuid[] gameBonusIds);

        /// <summary>
        /// deleteLotteryPrizePayment
        /// </summary>
        Task<TReturnObjects> deleteLotteryPrizePayment(string sessionId, TDeleteLotteryPrizePaymentArgs args);

        /// <summary>
        /// deleteMedal
        /// </summary>
        Task<TReturnObjects> deleteMedal(string sessionId, TGuid medalId);

        /// <summary>
        /// deleteNews
        /// </summary>
        Task<TReturnObjects> deleteNews(string sessionId, TGuid[] newsGuids);

        /// <summary>
        /// deletePlayLimit
        /// </summary>
        Task<TReturnObjects> deletePlayLimit(string sessionId, TGuid limitGuid);

        /// <summary>
        /// deletePlayerComment
        /// </summary>
        Task<TReturnObjects> deletePlayerComment(string sessionId, TGuid commentGuid);

        /// <summary>
        /// deletePlayerDocuments
        /// </summary>
        Task<TReturnObjects> deletePlayerDocuments(string sessionId, TGuid[] documentIds);

        /// <summary>
        /// deletePlayerStatistics
        /// </summary>
        Task<TReturnObjects> deletePlayerStatistics(string sessionId, TGuid[] settingIds);

        /// <summary>
        /// deleteProducts
        /// </summary>
        Task<TReturnObjects> deleteProducts(string sessionId, TGuid[] guids);

        /// <summary>
        /// Deletes selected aliases if they are not required.
        /// </summary>
        Task<TReturnObjects> deletePromoCodeAliases(string sessionId, TGuid promoCodeGuid, string[] aliases);

        /// <summary>
        /// deletePseudonyms
        /// </summary>
        Task<TReturnObjects> deletePseudonyms(string sessionId, TGuid[] guids);

        /// <summary>
        /// deleteQuickSeatBlocks
        /// </summary>
        Task<TReturnObjects> deleteQuickSeatBlocks(string sessionId, TGuid[] blockIds);

        /// <summary>
        /// deleteRequestedReports
        /// </summary>
        Task<TReturnObjects> deleteRequestedReports(string sessionId, TGuid[] reportGuids);

        /// <summary>
        /// deleteTournamentTickets
        /// </summary>
        Task<TReturnObjects> deleteTournamentTickets(string sessionId, TGuid[] ticketGuids);

        /// <summary>
        /// disableContestSettings
        /// </summary>
        Task<TReturnObjects> disableContestSettings(string sessionId, TGuid settingsId, System.Boolean closeCurrentContest, System.Boolean hideCurrentContest);

        /// <summary>
        /// disableTournament
        /// </summary>
        Task<TReturnObjects> disableTournament(string sessionId, TDisableTournamentArgs args);

        /// <summary>
        /// dummyOp - Oparation for tests
        /// </summary>
        Task dummyOp(TDummyObject dummyObject, TDummyObject2 dummyObject2, TDummyObject3 dummyObject3);

        /// <summary>
        /// enableContestSettings
        /// </summary>
        Task<TReturnObjects> enableContestSettings(string sessionId, TEnableContestSettingsArgs args);

        /// <summary>
        /// enableTournament
        /// </summary>
        Task<TReturnObjects> enableTournament(string sessionId, TEnableTournamentArgs args);

        /// <summary>
        /// enableTournamentSeries
        /// </summary>
        Task<TReturnObjects> enableTournamentSeries(string sessionId, TGuid tournamentSeriesGuid, System.Boolean enable);

        /// <summary>
        /// exchangeGameBonuses
        /// </summary>
        Task<TReturnObjects> exchangeGameBonuses(string sessionId, TExchangeGameBonusesArgs args);

        /// <summary>
        /// excludeFromPlayerGroups
        /// </summary>
        Task<TReturnObjects> excludeFromPlayerGroups(string sessionId, TExcludeToPlayerGroupsArgs args);

        /// <summary>
        /// Excludes selected clan members from clan
        /// </summary>
        Task<TReturnObjects> excludeMembersFromClan(string sessionId, TGuid[] memberGuids);

        /// <summary>
        /// exportPrepaidCardListToCsv
        /// </summary>
        Task<TReturnObjects> exportPrepaidCardListToCsv(string sessionId, TPrepaidCardListFilter filter);

        /// <summary>
        /// exportPromoCodeAliases
        /// </summary>
        Task<TReturnObjects> exportPromoCodeAliases(string sessionId, TExportPromoCodeAliasesArgs args);

        /// <summary>
        /// exportWithdrawals
        /// </summary>
        Task<TReturnObjects> exportWithdrawals(string sessionId, TWithdrawalFilter filter);

        /// <summary>
        /// findAllTournamentSettings
        /// </summary>
        Task<TReturnObjects> findAllTournamentSettings(string sessionId, TFindTournamentSettingsFilter filter);

        /// <summary>
        /// findAllTournaments
        /// </summary>
        Task<TReturnObjects> findAllTournaments(string sessionId, TFindTournamentsFilter filter);

        /// <summary>
        /// Gets person to be added for contest participant by its login.
        /// </summary>
        Task<TReturnObjects> findContestParticipantCandidate(string sessionId, TGuid contestGuid, System.String playerLogin);

        /// <summary>
        /// findInitiators
        /// </summary>
        Task<TReturnObjects> findInitiators(string sessionId, TInitiatorSearchFilter filter);

        /// <summary>
        /// findOnlineTournamentSettings
        /// </summary>
        Task<TReturnObjects> findOnlineTournamentSettings(string sessionId, TFindTournamentSettingsFilter filter);

        /// <summary>
        /// findOnlineTournaments
        /// </summary>
        Task<TReturnObjects> findOnlineTournaments(string sessionId, TFindTournamentsFilter filter);

        /// <summary>
        /// Gets person to be registered on poker tournament by its login and settings guid.
        /// </summary>
        Task<TReturnObjects> findPokerTournamentPlayerRegistrationCandidate(string sessionId, TGuid tournamentId, TGuid tournamentSettingsGuid, System.String playerLogin);

        /// <summary>
        /// finishLottery
        /// </summary>
        Task<TReturnObjects> finishLottery(string sessionId, TGuid contestGuid);

        /// <summary>
        /// generateCsvFromImportBatch
        /// </summary>
        Task<TReturnObjects> generateCsvFromImportBatch(string sessionId, TGuid importBatchId, TCsvProperties csvProperties);

        /// <summary>
        /// getAccAffWebmasterPayments Returns statistics of payments from webmasters
        /// </summary>
        Task<TReturnObjects> getAccAffWebmasterPayments(string sessionId, TAccountingFilter filter);

        /// <summary>
        /// getAccAffiliateExpense
        /// </summary>
        Task<TReturnObjects> getAccAffiliateExpense(string sessionId, TAffiliateExpenseFilter filter);

        /// <summary>
        /// getAccAgentExpense
        /// </summary>
        Task<TReturnObjects> getAccAgentExpense(string sessionId, TAgentExpensesFilter filter);

        /// <summary>
        /// getAccBalanceAdjustment
        /// </summary>
        Task<TReturnObjects> getAccBalanceAdjustment(string sessionId, TBalanceAdjustmentFilter filter);

        /// <summary>
        /// getAccBonusAdjustments
        /// </summary>
        Task<TReturnObjects> getAccBonusAdjustments(string sessionId, TPlayerAdjustmentListFilter filter);

        /// <summary>
        /// getAccBotStrategiesExpences
        /// </summary>
        Task<TReturnObjects> getAccBotStrategiesExpences(string sessionId, TBotStrategyExpensesFilter filter);

        /// <summary>
        /// getAccCashout
        /// </summary>
        Task<TReturnObjects> getAccCashout(string sessionId, TAccCashoutFilter filter);

        /// <summary>
        /// getAccCasinoBalance
        /// </summary>
        Task<TReturnObjects> getAccCasinoBalance(string sessionId, TAccountingFilter filter);

        /// <summary>
        /// getAccClansBalance
        /// </summary>
        Task<TReturnObjects> getAccClansBalance(string sessionId, TAccountingFilter filter);

        /// <summary>
        /// getAccClansGamesBalance
        /// </summary>
        Task<TReturnObjects> getAccClansGamesBalance(string sessionId, TAccountingFilter filter);

        /// <summary>
        /// getAccClubGamesBalance
        /// </summary>
        Task<TReturnObjects> getAccClubGamesBalance(string sessionId, TAccountingFilter filter);

        /// <summary>
        /// getAccFraudPlayers
        /// </summary>
        Task<TReturnObjects> getAccFraudPlayers(string sessionId, TAccountingFilter filter);

        /// <summary>
        /// Gets accounting operations with filtering and paging
        /// </summary>
        Task<TReturnObjects> getAccOperation(string sessionId, TAccOperationFilter filter);

        /// <summary>
        /// getAccPlayersBalance
        /// </summary>
        Task<TReturnObjects> getAccPlayersBalance(string sessionId, TAccountingFilter filter);

        /// <summary>
        /// getAccPlayersCompPointsBalance
        /// </summary>
        Task<TReturnObjects> getAccPlayersCompPointsBalance(string sessionId, TAccountingFilter filter);

        /// <summary>
        /// getAccSummary
        /// </summary>
        Task<TReturnObjects> getAccSummary(string sessionId, TAccountingFilter filter);

        /// <summary>
        /// getAccTransactions
        /// </summary>
        Task<TReturnObjects> getAccTransactions(string sessionId, TAccTransactionsFilter filter);

        /// <summary>
        /// getActiveQueries
        /// </summary>
        Task<TReturnObjects> getActiveQueries(string sessionId);

        /// <summary>
        /// Gets list of saved AdminAccessRoles matched to the filter values.
        /// </summary>
        Task<TReturnObjects> getAdminAccessRolesList(string sessionId, TAdminAccessRolesFilter filter);

        /// <summary>
        /// getAdminForEdit
        /// </summary>
        Task<TReturnObjects> getAdminForEdit(string sessionId, TGuid adminGuid);

        /// <summary>
        /// Gets all admin permissions to configure admin access rights
        /// </summary>
        Task<TReturnObjects> getAdminPermissionsConfig(string sessionId);

        /// <summary>
        /// getAdminsList
        /// </summary>
        Task<TReturnObjects> getAdminsList(string sessionId, TAdminsFilter filter);

        /// <summary>
        /// getAdvertisementImages
        /// </summary>
        Task<TReturnObjects> getAdvertisementImages(string sessionId, TGuid advertisementId);

        /// <summary>
        /// Returns information about all advertisements
        /// </summary>
        Task<TReturnObjects> getAdvertisements(string sessionId);

        /// <summary>
        /// getAdvertisementsByFilter returns set of advertisements according to the filter
        /// </summary>
        Task<TReturnObjects> getAdvertisementsByFilter(string sessionId, TAdvertisementFilter filter);

        /// <summary>
        /// getAffiliateRevenueAdjustment
        /// </summary>
        Task<TReturnObjects> getAffiliateRevenueAdjustment(string sessionId, TAdjustmentListFilter filter);

        /// <summary>
        /// getAgentBalanceAdjustments
        /// </summary>
        Task<TReturnObjects> getAgentBalanceAdjustments(string sessionId, TAdjustmentListFilter filter);

        /// <summary>
        /// getAgentCampaigns
        /// </summary>
        Task<TReturnObjects> getAgentCampaigns(string sessionId, TGetAgentCampaignsArgs args);

        /// <summary>
        /// Gets agents cash wallets info for specified agents. Gets principal and bonus wallets only. Excludes tournament wallet, because it is not used for agents.
        /// </summary>
        Task<TReturnObjects> getAgentCashWallets(string sessionId, TGuid[] idList);

        /// <summary>
        /// getAgentCashouts
        /// </summary>
        Task<TReturnObjects> getAgentCashouts(string sessionId, TCashoutFilter filter);

        /// <summary>
        /// getAgentChargebacksForReferredPlayers
        /// </summary>
        Task<TReturnObjects> getAgentChargebacksForReferredPlayers(string sessionId, TOperationListFilter filter);

        /// <summary>
        /// getAgentCreditBacks
        /// </summary>
        Task<TReturnObjects> getAgentCreditBacks(string sessionId, TAgentCreditBackFilter filter);

        /// <summary>
        /// getAgentCurrencyExchanges
        /// </summary>
        Task<TReturnObjects> getAgentCurrencyExchanges(string sessionId, TCurrencyExchangeFilter filter);

        /// <summary>
        /// getAgentDeposits
        /// </summary>
        Task<TReturnObjects> getAgentDeposits(string sessionId, TOperationListFilter filter);

        /// <summary>
        /// getAgentDetailedTransactionHistory
        /// </summary>
        Task<TReturnObjects> getAgentDetailedTransactionHistory(string sessionId, TDetailedTransactionHistoryFilter filter);

        /// <summary>
        /// getAgentIpHistory
        /// </summary>
        Task<TReturnObjects> getAgentIpHistory(string sessionId, TAgentIpHistoryFilter filter);

        /// <summary>
        /// getAgentRegistrationSettings
        /// </summary>
        Task<TReturnObjects> getAgentRegistrationSettings(string sessionId);

        /// <summary>
        /// getAgentRevenueAdjustment
        /// </summary>
        Task<TReturnObjects> getAgentRevenueAdjustment(string sessionId, TAdjustmentListFilter filter);

        /// <summary>
        /// Returns default values for Agent Revenue Settigs
        /// </summary>
        Task<TReturnObjects> getAgentRevenueDefaultSettings(string sessionId);

        /// <summary>
        /// getAgentRevenueFromAgents
        /// </summary>
        Task<TReturnObjects> getAgentRevenueFromAgents(string sessionId, TAgentRevenueFromAgentsFilter filter);

        /// <summary>
        /// getAgentRevenueFromPlayers
        /// </summary>
        Task<TReturnObjects> getAgentRevenueFromPlayers(string sessionId, TAgentRevenueFromPlayersFilter filter);

        /// <summary>
        /// getAgentRevenueFromPlayersGames
        /// </summary>
        Task<TReturnObjects> getAgentRevenueFromPlayersGames(string sessionId, TAgentGameRevenueFromPlayersFilter filter);

        /// <summary>
        /// getAgentRevenuePayments
        /// </summary>
        Task<TReturnObjects> getAgentRevenuePayments(string sessionId, TAgentRevenuePaymentFilter filter);

        /// <summary>
        /// Get Agent Revenue Settings
        /// </summary>
        Task<TReturnObjects> getAgentRevenueSettings(string sessionId, TGetAgentRevenueSettingsArgs args);

        /// <summary>
        /// Get Agent Revenue Settings Parameters
        /// </summary>
        Task<TReturnObjects> getAgentRevenueSettingsParameters(string sessionId, TGuid[] agentIdList);

        /// <summary>
        /// getAgentStatistics
        /// </summary>
        Task<TReturnObjects> getAgentStatistics(string sessionId, TWalletFilter filter);

        /// <summary>
        /// getAgentSummaryInfo
        /// </summary>
        Task<TReturnObjects> getAgentSummaryInfo(string sessionId, TIdListFilter ids);

        /// <summary>
        /// getAgentToAgentTransfers
        /// </summary>
        Task<TReturnObjects> getAgentToAgentTransfers(string sessionId, TAgentToAgentTransferFilter filter);

        /// <summary>
        /// getAgentToPlayerTransfers
        /// </summary>
        Task<TReturnObjects> getAgentToPlayerTransfers(string sessionId, TAgentToPlayerTransferFilter filter);

        /// <summary>
        /// Get agent visible wallet types
        /// </summary>
        Task<TReturnObjects> getAgentVisibleCashWallets(string sessionId, TGuid agentGuid);

        /// <summary>
        /// getAgentsBalance Returns summary of agent-subagent balances
        /// </summary>
        Task<TReturnObjects> getAgentsBalance(string sessionId, TAccountingFilter filter);

        /// <summary>
        /// getAgentsBalances
        /// </summary>
        Task<TReturnObjects> getAgentsBalances(string sessionId, TGuid wallet, TGuid[] idList);

        /// <summary>
        /// getAgentsList
        /// </summary>
        Task<TReturnObjects> getAgentsList(string sessionId, TAgentsFilter filter);

        /// <summary>
        /// getAgentsNestedBalance Returns summary of agent-subagent balances even if they are intermediaries, whereare getAgentsBalance returns their balance references
        /// </summary>
        Task<TReturnObjects> getAgentsNestedBalance(string sessionId, TAccountingFilter filter);

        /// <summary>
        /// getAgentsPaymentMeansList
        /// </summary>
        Task<TReturnObjects> getAgentsPaymentMeansList(string sessionId, TAgentsPaymentMeansListFilter filter);

        /// <summary>
        /// getAgentsPersonal
        /// </summary>
        Task<TReturnObjects> getAgentsPersonal(string sessionId, TGuid[] ids);

        /// <summary>
        /// Gets agent's promotions usages info.
        /// </summary>
        Task<TReturnObjects> getAgentsPromotionsUsages(string sessionId, TPromotionsUsagesFilter filter);

        /// <summary>
        /// getAgentsRevenueSummary
        /// </summary>
        Task<TReturnObjects> getAgentsRevenueSummary(string sessionId, TRepPeriodFilter filter);

        /// <summary>
        /// getAgentsSummaryBalance
        /// </summary>
        Task<TReturnObjects> getAgentsSummaryBalance(string sessionId, TAccountingFilter filter);

        /// <summary>
        /// getAuditLog
        /// </summary>
        Task<TReturnObjects> getAuditLog(string sessionId, TAuditLogFilter filter);

        /// <summary>
        /// getAuditLogRecordDetailsView
        /// </summary>
        Task<TReturnObjects> getAuditLogRecordDetailsView(string sessionId, TGuid logRecordGuid);

        /// <summary>
        /// getAvailableCashoutMeansForAffiliate
        /// </summary>
        Task<TReturnObjects> getAvailableCashoutMeansForAffiliate(string sessionId, TGuid webmasterGuid);

        /// <summary>
        /// getAvailableCashoutMeansForAgent
        /// </summary>
        Task<TReturnObjects> getAvailableCashoutMeansForAgent(string sessionId, TGuid agentGuid);

        /// <summary>
        /// getAvailableCashoutMeansForCashoutRequest
        /// </summary>
        Task<TReturnObjects> getAvailableCashoutMeansForCashoutRequest(string sessionId, TGuid playerGuid, TGuid cashoutRequestGuid);

        /// <summary>
        /// getAvailableCashoutMeansForPlayer
        /// </summary>
        Task<TReturnObjects> getAvailableCashoutMeansForPlayer(string sessionId, TGuid playerGuid);

        /// <summary>
        /// getAvatarsPackComboContent
        /// </summary>
        Task<TReturnObjects> getAvatarsPackComboContent(string sessionId, System.String nameMask, System.Boolean onlyPublished, System.Int32 maxResults);

        /// <summary>
        /// getAvatarsPackForEdit
        /// </summary>
        Task<TReturnObjects> getAvatarsPackForEdit(string sessionId, TGuid guid);

        /// <summary>
        /// Gets the chosen avatar pack but without its avatars
        /// </summary>
        Task<TReturnObjects> getAvatarsPackList(string sessionId, TAvatarsPackListFilter filter);

        /// <summary>
        /// getAvatarsUsageStatistics
        /// </summary>
        Task<TReturnObjects> getAvatarsUsageStatistics(string sessionId);

        /// <summary>
        /// getBPAnalizer
        /// </summary>
        Task<TReturnObjects> getBPAnalizer(string sessionId, TBPAnalizerFilter filter);

        /// <summary>
        /// getBadBeatMinCombinationConfigs
        /// </summary>
        Task<TReturnObjects> getBadBeatMinCombinationConfigs(string sessionId);

        /// <summary>
        /// Gets restricted players, filtrate by black list type
        /// </summary>
        Task<TReturnObjects> getBansList(string sessionId, TBansListFilter filter);

        /// <summary>
        /// getBlackLabelState
        /// </summary>
        Task<TReturnObjects> getBlackLabelState(string sessionId);

        /// <summary>
        /// Returns all records according to filter
        /// </summary>
        Task<TReturnObjects> getBlackList(string sessionId, TBlackListFilter filter);

        /// <summary>
        /// Returns all analizing record
        /// </summary>
        Task<TReturnObjects> getBlackListAnalizer(string sessionId, TBlackListFilter filter);

        /// <summary>
        /// getBlindStructureList
        /// </summary>
        Task<TReturnObjects> getBlindStructureList(string sessionId);

        /// <summary>
        /// getBonusMailingList
        /// </summary>
        Task<TReturnObjects> getBonusMailingList(string sessionId, TBonusListFilter filter);

        /// <summary>
        /// getBonusRewardSettings
        /// </summary>
        Task<TReturnObjects> getBonusRewardSettings(string sessionId);

        /// <summary>
        /// get bot hand history
        /// </summary>
        Task<TReturnObjects> getBotPokerHandHistory(string sessionId, TBotPokerHandFilter filter);

        /// <summary>
        /// get bot game sessions history
        /// </summary>
        Task<TReturnObjects> getBotPokerSessionHistory(string sessionId, TBotPokerSessionFilter filter, TGuid[] botGuids);

        /// <summary>
        /// getBotSlotMachineSessions
        /// </summary>
        Task<TReturnObjects> getBotSlotMachineSessions(string sessionId, TBotSlotMachineSessionFilter filter);

        /// <summary>
        /// getBotStrategiesAdjustments
        /// </summary>
        Task<TReturnObjects> getBotStrategiesAdjustments(string sessionId, TAdjustmentListFilter filter);

        /// <summary>
        /// getBotStrategiesList
        /// </summary>
        Task<TReturnObjects> getBotStrategiesList(string sessionId, TBotStrategiesFilter filter);

        /// <summary>
        /// getBotStrategyBalance
        /// </summary>
        Task<TReturnObjects> getBotStrategyBalance(string sessionId, TRepPeriodFilter filter);

        /// <summary>
        /// get bot strategy game sessions history
        /// </summary>
        Task<TReturnObjects> getBotStrategyPokerSessionHistory(string sessionId, TBotStrategyPokerSessionFilter filter, TGuid[] botStrategyGuids);

        /// <summary>
        /// getBotStrategySummary
        /// </summary>
        Task<TReturnObjects> getBotStrategySummary(string sessionId, TIdListFilter ids);

        /// <summary>
        /// getBotSummary
        /// </summary>
        Task<TReturnObjects> getBotSummary(string sessionId, TIdListFilter ids);

        /// <summary>
        /// getBotsList
        /// </summary>
        Task<TReturnObjects> getBotsList(string sessionId, TBotsFilter filter);

        /// <summary>
        /// getCampaigns
        /// </summary>
        Task<TReturnObjects> getCampaigns(string sessionId, TCampaignFilter filter);

        /// <summary>
        /// Gets a list of captches that were asked and answered by player# and during current game session.
        /// </summary>
        Task<TReturnObjects> getCaptchaHistoryForGameSession(string sessionId, TGuid gameSessionGuid);

        /// <summary>
        /// Gets a list of captches that were asked and answered by player# for current tournament.
        /// </summary>
        Task<TReturnObjects> getCaptchaHistoryForTournamentPlayer(string sessionId, TGuid tournamentPlayerGuid);

        /// <summary>
        /// Gets captcha information by its guid.
        /// </summary>
        Task<TReturnObjects> getCaptchaInfo(string sessionId, TGuid captchaGuid);

        /// <summary>
        /// Gets a list captches that were asked and answered by player# for the game session.
        /// </summary>
        Task<TReturnObjects> getCaptchaInfoBySession(string sessionId, TGuid gameSessionGuid);

        /// <summary>
        /// Gets a list captches that were asked and answered by player.
        /// </summary>
        Task<TReturnObjects> getCaptchaInfoByTournamentPlayer(string sessionId, TGuid tournamentPlayerGuid);

        /// <summary>
        /// getCaptchaReport
        /// </summary>
        Task<TReturnObjects> getCaptchaReport(string sessionId, TCaptchaReportFilter filter);

        /// <summary>
        /// getCashDropPaytable
        /// </summary>
        Task<TReturnObjects> getCashDropPaytable(string sessionId, TGuid contestGuid);

        /// <summary>
        /// getCashoutLimits
        /// </summary>
        Task<TReturnObjects> getCashoutLimits(string sessionId);

        /// <summary>
        /// getCashoutLimitsState Return a CashoutLimitsState object containing information about all player cashout limits. This information includes total cashout amount by entire day, since week and month
        /// </summary>
        Task<TReturnObjects> getCashoutLimitsState(string sessionId, TGuid playerGuid, TGuid walletType);

        /// <summary>
        /// getCashoutPageSettings
        /// </summary>
        Task<TReturnObjects> getCashoutPageSettings(string sessionId);

        /// <summary>
        /// getCashoutPageSettingsForEdit
        /// </summary>
        Task<TReturnObjects> getCashoutPageSettingsForEdit(string sessionId);

        /// <summary>
        /// Gets the list of all game sessions in ascending order of start date                        </br>
        ///
        /// - dateRange - game sessions started between specified dates;
        /// - firstName - first name of the gamer;
        /// - gameName - name of the game;
        /// - gameTableId - guid of the game table;
        /// - lastName - last name of the gamer;
        /// - onlyErrorSessions - only sessions which were stopped when some error occured;
        /// - playerId - guid of the player
        /// </summary>
        Task<TReturnObjects> getCasinoGameSessions(string sessionId, TGameSessionFilter filter);

        /// <summary>
        /// getCasinoGameSettings
        /// </summary>
        Task<TReturnObjects> getCasinoGameSettings(string sessionId, TGuid gameTableGuid);

        /// <summary>
        /// getChargebacks
        /// </summary>
        Task<TReturnObjects> getChargebacks(string sessionId, TChargebackFilter filter);

        /// <summary>
        /// getChatChannels
        /// </summary>
        Task<TReturnObjects> getChatChannels(string sessionId);

        /// <summary>
        /// getChatChannelsReport
        /// </summary>
        Task<TReturnObjects> getChatChannelsReport(string sessionId);

        /// <summary>
        /// Gets information about players, participated in specified hand
        /// history.//////
        ///"id" - Chinese Poker hand guid
        /// </summary>
        Task<TReturnObjects> getChinesePokerMatchHistoryDetails(string sessionId, TPokerMatchHistoryDetailsFilter filter);

        /// <summary>
        /// getChinesePokerPointsStructure
        /// </summary>
        Task<TReturnObjects> getChinesePokerPointsStructure(string sessionId, TGuid guid);

        /// <summary>
        /// getClan
        /// </summary>
        Task<TReturnObjects> getClan(string sessionId, TGuid clanGuid);

        /// <summary>
        /// Gets summary clan information by filter
        /// </summary>
        Task<TReturnObjects> getClanAdjustments(string sessionId, TClanAdjustmentsFilter filter);

        /// <summary>
        /// Gets clan audit log records with filtering and paging
        /// </summary>
        Task<TReturnObjects> getClanAuditLog(string sessionId, TClanAuditLogFilter filter);

        /// <summary>
        /// getClanForEdit
        /// </summary>
        Task<TReturnObjects> getClanForEdit(string sessionId, TGuid clanGuid);

        /// <summary>
        /// getClanGameTemplate
        /// </summary>
        Task<TReturnObjects> getClanGameTemplate(string sessionId, TGuid templateGuid);

        /// <summary>
        /// Gets clan joining requests with filtering and paging
        /// </summary>
        Task<TReturnObjects> getClanJoiningRequests(string sessionId, TClanJoiningRequestsFilter filter);

        /// <summary>
        /// Gets clan clan members with filtering and paging
        /// </summary>
        Task<TReturnObjects> getClanMembersList(string sessionId, TClanMembersListFilter filter);

        /// <summary>
        /// getClanPlayerPokerTableHistory
        /// </summary>
        Task<TReturnObjects> getClanPlayerPokerTableHistory(string sessionId, TPokerGameSessionsFilter filter, TGuid[] players);

        /// <summary>
        /// Gets poker hand history details with players history data, filtered by playersId
        /// </summary>
        Task<TReturnObjects> getClanPlayersPokerHandsHistory(string sessionId, TPokerHandFilter filter);

        /// <summary>
        /// getClanPokerGameSessions
        /// </summary>
        Task<TReturnObjects> getClanPokerGameSessions(string sessionId, TPokerGameSessionsFilter filter);

        /// <summary>
        /// Gets poker hand history with paging
        /// </summary>
        Task<TReturnObjects> getClanPokerHandsHistory(string sessionId, TPokerHandFilter filter);

        /// <summary>
        /// getClanPokerTableHistory
        /// </summary>
        Task<TReturnObjects> getClanPokerTableHistory(string sessionId, TPokerTableFilter filter);

        /// <summary>
        /// getClanPokerTableSettings
        /// </summary>
        Task<TReturnObjects> getClanPokerTableSettings(string sessionId, TGuid tableGuid);

        /// <summary>
        /// getClanSummary
        /// </summary>
        Task<TReturnObjects> getClanSummary(string sessionId, TGuid[] clanGuids);

        /// <summary>
        /// Gets clan transfers with filtering and paging
        /// </summary>
        Task<TReturnObjects> getClanTransfers(string sessionId, TClanTransfersFilter filter);

        /// <summary>
        /// getClansGamesBalance
        /// </summary>
        Task<TReturnObjects> getClansGamesBalance(string sessionId, TAccountingFilter filter);

        /// <summary>
        /// Gets clans data for filtered params
        /// </summary>
        Task<TReturnObjects> getClansList(string sessionId, TClansListFilter filter);

        /// <summary>
        /// getCommonGameConfig
        /// </summary>
        Task<TReturnObjects> getCommonGameConfig(string sessionId);

        /// <summary>
        /// getCommonPlayerTransfers
        /// </summary>
        Task<TReturnObjects> getCommonPlayerTransfers(string sessionId, TCommonPlayerTransfersFilter filter);

        /// <summary>
        /// getCommonTransferLimits
        /// </summary>
        Task<TReturnObjects> getCommonTransferLimits(string sessionId);

        /// <summary>
        /// getCompPointsAdjustments
        /// </summary>
        Task<TReturnObjects> getCompPointsAdjustments(string sessionId, TPlayerAdjustmentListFilter filter);

        /// <summary>
        /// getCompPointsEarnSettings
        /// </summary>
        Task<TReturnObjects> getCompPointsEarnSettings(string sessionId, TGuid type);

        /// <summary>
        /// getCompPointsExchangeRateSettings
        /// </summary>
        Task<TReturnObjects> getCompPointsExchangeRateSettings(string sessionId, TGetCompPointsExchangeSettingsArgs args);

        /// <summary>
        /// getCompPointsExchanges
        /// </summary>
        Task<TReturnObjects> getCompPointsExchanges(string sessionId, TCompPointsExchangeFilter filter);

        /// <summary>
        /// getCompPointsLevelChangeList
        /// </summary>
        Task<TReturnObjects> getCompPointsLevelChangeList(string sessionId, TPlayerLevelChangeFilter filter);

        /// <summary>
        /// getCompPointsLevelsReport
        /// </summary>
        Task<TReturnObjects> getCompPointsLevelsReport(string sessionId);

        /// <summary>
        /// getCompPointsSettings
        /// </summary>
        Task<TReturnObjects> getCompPointsSettings(string sessionId);

        /// <summary>
        /// getCompPointsSummary
        /// </summary>
        Task<TReturnObjects> getCompPointsSummary(string sessionId, TAccountingFilter filter);

        /// <summary>
        /// getContestEditorConfig can throw TSessionExpiredException
        /// </summary>
        Task<TReturnObjects> getContestEditorConfig(string sessionId);

        /// <summary>
        /// getContestPayoutTemplates
        /// </summary>
        Task<TReturnObjects> getContestPayoutTemplates(string sessionId);

        /// <summary>
        /// getContestRanks
        /// </summary>
        Task<TReturnObjects> getContestRanks(string sessionId, TContestRanksFilter filter);

        /// <summary>
        /// getContestSettings
        /// </summary>
        Task<TReturnObjects> getContestSettings(string sessionId, TContestSettingsFilter filter);

        /// <summary>
        /// getContestSettingsWizard
        /// </summary>
        Task<TReturnObjects> getContestSettingsWizard(string sessionId, TGuid settingsGuid);

        /// <summary>
        /// Gets the contest list for specified filter.
        /// </summary>
        Task<TReturnObjects> getContestsList(string sessionId, TContestListFilter filter);

        /// <summary>
        /// getCurrenciesForPaymentSystem
        /// </summary>
        Task<TReturnObjects> getCurrenciesForPaymentSystem(string sessionId, TGuid paymentSystemType);

        /// <summary>
        /// getCurrencyExchangeRateFromProvider
        /// </summary>
        Task<TReturnObjects> getCurrencyExchangeRateFromProvider(string sessionId, System.String retriverName, TCurrencyCode currency);

        /// <summary>
        /// Gets currency exchange rates and financial currency precisions for rounding money values on currency exchange calculations.                                                          </br>
        /// Currency exchange is allowed both to and from base currency. Exchange rates of deposit and withdrawal through agent acts are checked for nonzero first and then for non-one.
        /// </summary>
        Task<TReturnObjects> getCurrencyExchangeRatesForCalculation(string sessionId);

        /// <summary>
        /// getCurrencyExchangeRatesForEdit
        /// </summary>
        Task<TReturnObjects> getCurrencyExchangeRatesForEdit(string sessionId);

        /// <summary>
        /// getCurrencyExchangeRatesReport
        /// </summary>
        Task<TReturnObjects> getCurrencyExchangeRatesReport(string sessionId);

        /// <summary>
        /// getCurrencyExchanges
        /// </summary>
        Task<TReturnObjects> getCurrencyExchanges(string sessionId, TCurrencyExchangeFilter filter);

        /// <summary>
        /// getCustomAvatarList
        /// </summary>
        Task<TReturnObjects> getCustomAvatarList(string sessionId, TAvatarListFilter filter);

        /// <summary>
        /// getDepositAnalizer
        /// </summary>
        Task<TReturnObjects> getDepositAnalizer(string sessionId, TDepositAnalizerFilter filter);

        /// <summary>
        /// Gets the settings of deposit bonuses according to the payment systems                      </br>
        ///
        /// - idList - list of deposit bonuses to get.
        /// </summary>
        Task<TReturnObjects> getDepositBonusSettings(string sessionId, TGuid[] idList);

        /// <summary>
        /// getDepositLimits
        /// </summary>
        Task<TReturnObjects> getDepositLimits(string sessionId, TDepositLimitsFilter filter);

        /// <summary>
        /// getDepositPageSettings
        /// </summary>
        Task<TReturnObjects> getDepositPageSettings(string sessionId);

        /// <summary>
        /// Gets values for creating new settings of deposit pages: currency symbol for every deposit page currency and system settings
        /// </summary>
        Task<TReturnObjects> getDepositPageSettingsForEdit(string sessionId);

        /// <summary>
        /// getDeposits
        /// </summary>
        Task<TReturnObjects> getDeposits(string sessionId, TDepositFilter filter);

        /// <summary>
        /// Get identity document list with filtering and paging.
        /// </summary>
        Task<TReturnObjects> getDocumentApprovalRequests(string sessionId, TDocumentApprovalRequestsFilter filter);

        /// <summary>
        /// Returns list of clan game templates, which are ON in casino admin - clan and game type options
        /// </summary>
        Task<TReturnObjects> getEnabledClanGameTemplates(string sessionId);

        /// <summary>
        /// getExtendedLotteryInfo
        /// </summary>
        Task<TReturnObjects> getExtendedLotteryInfo(string sessionId, TGuid contestGuid);

        /// <summary>
        /// Gets settings of free games.
        /// </summary>
        Task<TReturnObjects> getFreeGameSettings(string sessionId);

        /// <summary>
        /// getGameBonusExchanges
        /// </summary>
        Task<TReturnObjects> getGameBonusExchanges(string sessionId, TGameBonusExchangeFilter filter);

        /// <summary>
        /// getGameBonuses
        /// </summary>
        Task<TReturnObjects> getGameBonuses(string sessionId, TGameBonusListFilter filter);

        /// <summary>
        /// One game data (game bonus usage exchange rate, status and jackpot size) and main game info (main bonus exchange rate and status).
        /// </summary>
        Task<TReturnObjects> getGameClientAppearanceGame(string sessionId, TGetGameClientAppearanceGame args);

        /// <summary>
        /// getGameClientAppearanceGamesList
        /// </summary>
        Task<TReturnObjects> getGameClientAppearanceGamesList(string sessionId);

        /// <summary>
        /// getGameClientAppearanceGamesListConfig
        /// </summary>
        Task<TReturnObjects> getGameClientAppearanceGamesListConfig(string sessionId, System.String face);

        /// <summary>
        /// getGameClientAppearanceSelectGames
        /// </summary>
        Task<TReturnObjects> getGameClientAppearanceSelectGames(string sessionId, System.String face);

        /// <summary>
        /// getGameClientsAppearanceSettings can throw TConfigNotActiveForThisFaceVersion
        /// </summary>
        Task<TReturnObjects> getGameClientsAppearanceSettings(string sessionId);

        /// <summary>
        /// getGameMachineHistory
        /// </summary>
        Task<TReturnObjects> getGameMachineHistory(string sessionId, TGameMachineAuditLogFilter filter);

        /// <summary>
        /// getGameParametersWizardData
        /// </summary>
        Task<TReturnObjects> getGameParametersWizardData(string sessionId, TGuid gameTableGuid);

        /// <summary>
        /// getGameRestrictions
        /// </summary>
        Task<TReturnObjects> getGameRestrictions(string sessionId, TGuid[] playersGuids);

        /// <summary>
        /// getGameRoomStatistics
        /// </summary>
        Task<TReturnObjects> getGameRoomStatistics(string sessionId, TGuid roomGuid);

        /// <summary>
        /// getGameRoomWizardData
        /// </summary>
        Task<TReturnObjects> getGameRoomWizardData(string sessionId, TGuid roomGuid);

        /// <summary>
        /// getGameRoomsList
        /// </summary>
        Task<TReturnObjects> getGameRoomsList(string sessionId, TGameRoomFilter filter);

        /// <summary>
        /// Gets game rounds (e.g. Roulette cards and pocket, poker hand for each player, etc.) by game. There is no paging so select range not more than 1 hour. Also select finished sessions (where stop date is not zero).
        /// </summary>
        Task<TReturnObjects> getGameRoundList(string sessionId, TIdListFilter sessions);

        /// <summary>
        /// getGameSessionStatistics
        /// </summary>
        Task<TReturnObjects> getGameSessionStatistics(string sessionId, TGuid gameSessionId);

        /// <summary>
        /// getGameStatistics
        /// </summary>
        Task<TReturnObjects> getGameStatistics(string sessionId, System.String gameName, System.Boolean onlyForUsingGameParameters);

        /// <summary>
        /// getGameTableChatHistory
        /// </summary>
        Task<TReturnObjects> getGameTableChatHistory(string sessionId, TGuid tableId, TDateRange dateRange);

        /// <summary>
        /// getGamesAccounting
        /// </summary>
        Task<TReturnObjects> getGamesAccounting(string sessionId, TAccountingFilter filter);

        /// <summary>
        /// getGamesList
        /// </summary>
        Task<TReturnObjects> getGamesList(string sessionId, TGamesListFilter filter);

        /// <summary>
        /// Gets general clan settings
        /// </summary>
        Task<TReturnObjects> getGeneralClansSettings(string sessionId);

        /// <summary>
        /// getGeoIpProvider
        /// </summary>
        Task<TReturnObjects> getGeoIpProvider(string sessionId, TGuid providerType);

        /// <summary>
        /// getGoldJackpot
        /// </summary>
        Task<TReturnObjects> getGoldJackpot(string sessionId, TGuid jackpotGuid);

        /// <summary>
        /// getIovationSettings
        /// </summary>
        Task<TReturnObjects> getIovationSettings(string sessionId);

        /// <summary>
        /// Gets location by IP.
        /// </summary>
        Task<TReturnObjects> getIpLocation(string sessionId, System.String ipAddress);

        /// <summary>
        /// getJackpot
        /// </summary>
        Task<TReturnObjects> getJackpot(string sessionId, TGuid jackpotGuid);

        /// <summary>
        /// getJackpotsList
        /// </summary>
        Task<TReturnObjects> getJackpotsList(string sessionId, TJackpotsListFilter filter);

        /// <summary>
        /// getLivePokerTournaments
        /// </summary>
        Task<TReturnObjects> getLivePokerTournaments(string sessionId, TLivePokerTournamentFilter filter);

        /// <summary>
        /// getLosersStat
        /// </summary>
        Task<TReturnObjects> getLosersStat(string sessionId, TPlayerStatisticsFilter filter);

        /// <summary>
        /// Gets parameters for drawing of a lottery. (Structure of all prizes and unique only-lottery actions.)
        /// </summary>
        Task<TReturnObjects> getLotteryInfoForDrawing(string sessionId, TGuid contestGuid);

        /// <summary>
        /// getLotteryTickets
        /// </summary>
        Task<TReturnObjects> getLotteryTickets(string sessionId, TLotteryTicketsReportFilter filter);

        /// <summary>
        /// Gets details of specified template.
        /// </summary>
        Task<TReturnObjects> getMailTemplateForEdit(string sessionId, TGuid templateGuid);

        /// <summary>
        /// getMailTemplates
        /// </summary>
        Task<TReturnObjects> getMailTemplates(string sessionId, TMailTemplatesFilter filter);

        /// <summary>
        /// getMailingList
        /// </summary>
        Task<TReturnObjects> getMailingList(string sessionId, TMailingListFilter filter);

        /// <summary>
        /// getMedal
        /// </summary>
        Task<TReturnObjects> getMedal(string sessionId, TGuid medalId);

        /// <summary>
        /// getMonthlySpend
        /// </summary>
        Task<TReturnObjects> getMonthlySpend(string sessionId, TMonthlySpendFilter filter);

        /// <summary>
        /// getNews
        /// </summary>
        Task<TReturnObjects> getNews(string sessionId, TGuid newsId);

        /// <summary>
        /// getNewsList
        /// </summary>
        Task<TReturnObjects> getNewsList(string sessionId, TNewsListFilter filter);

        /// <summary>
        /// Gets count of players with person cashout limist.
        /// </summary>
        Task<TReturnObjects> getNumberOfPlayersWithPersonalCashoutLimits(string sessionId);

        /// <summary>
        /// getOnlinePlayers
        /// </summary>
        Task<TReturnObjects> getOnlinePlayers(string sessionId, TPlayersOnlineFilter filter);

        /// <summary>
        /// getP2PRevenuePayments
        /// </summary>
        Task<TReturnObjects> getP2PRevenuePayments(string sessionId, TPlayerRevenuePaymentFilter filter);

        /// <summary>
        /// Gets payment system data for editing.
        /// </summary>
        Task<TReturnObjects> getPaymentMeansForEdit(string sessionId, TGuid paymentMeansGuid);

        /// <summary>
        /// getPaymentMeansList
        /// </summary>
        Task<TReturnObjects> getPaymentMeansList(string sessionId, TPaymentMeansListFilter filter);

        /// <summary>
        /// getPaymentSystemSettings
        /// </summary>
        Task<TReturnObjects> getPaymentSystemSettings(string sessionId, TPaymentSystemSettingsFilter filter);

        /// <summary>
        /// getPaymentSystemSettingsForEdit
        /// </summary>
        Task<TReturnObjects> getPaymentSystemSettingsForEdit(string sessionId, TGuid paymentSystemType);

        /// <summary>
        /// getPaymentSystemsWithAllowedManualDepositsForAgent
        /// </summary>
        Task<TReturnObjects> getPaymentSystemsWithAllowedManualDepositsForAgent(string sessionId, TGuid agentGuid);

        /// <summary>
        /// getPaymentSystemsWithAllowedManualDepositsForPlayer
        /// </summary>
        Task<TReturnObjects> getPaymentSystemsWithAllowedManualDepositsForPlayer(string sessionId, TGuid playerGuid);

        /// <summary>
        /// getPeriodicCounters
        /// </summary>
        Task<TReturnObjects> getPeriodicCounters(string sessionId, TPeriodicCountersFilter filter);

        /// <summary>
        /// Returns list of the player's personal transaction fee overrides.
        /// </summary>
        Task<TReturnObjects> getPersonalCashoutLimits(string sessionId, TGuid[] playerGuids);

        /// <summary>
        /// getPersonalCashoutLimitsForEdit
        /// </summary>
        Task<TReturnObjects> getPersonalCashoutLimitsForEdit(string sessionId, TGuid playerGuid);

        /// <summary>
        /// getPlayLimitsForEdit
        /// </summary>
        Task<TReturnObjects> getPlayLimitsForEdit(string sessionId);

        /// <summary>
        /// getPlayerAnalizer
        /// </summary>
        Task<TReturnObjects> getPlayerAnalizer(string sessionId, TPlayerAnalizerFilter filter);

        /// <summary>
        /// getPlayerAuditLog
        /// </summary>
        Task<TReturnObjects> getPlayerAuditLog(string sessionId, TPlayerAuditLogFilter filter);

        /// <summary>
        /// getPlayerBoostPoolsHistory
        /// </summary>
        Task<TReturnObjects> getPlayerBoostPoolsHistory(string sessionId, TPokerGameSessionsFilter filter, TGuid[] players);

        /// <summary>
        /// getPlayerByNickNameOrShortId
        /// </summary>
        Task<TReturnObjects> getPlayerByNickNameOrShortId(string sessionId, TGePlayerByNicknameOrShortIdArgs args);

        /// <summary>
        /// getPlayerCashoutRequest
        /// </summary>
        Task<TReturnObjects> getPlayerCashoutRequest(string sessionId, TCashoutFilter filter);

        /// <summary>
        /// getPlayerCashoutTaxInfo
        /// </summary>
        Task<TReturnObjects> getPlayerCashoutTaxInfo(string sessionId, TGuid playerGuid, TGuid wallet);

        /// <summary>
        /// getPlayerCashouts
        /// </summary>
        Task<TReturnObjects> getPlayerCashouts(string sessionId, TCashoutFilter filter);

        /// <summary>
        /// Gets list of all casino game sessions player (any game except of poker, rummy, free unv STS).
        /// </summary>
        Task<TReturnObjects> getPlayerCasinoGameSessions(string sessionId, TGameSessionFilter filter);

        /// <summary>
        /// getPlayerChargebacks
        /// </summary>
        Task<TReturnObjects> getPlayerChargebacks(string sessionId, TPlayerChargebackFilter filter);

        /// <summary>
        /// getPlayerChatHistory
        /// </summary>
        Task<TReturnObjects> getPlayerChatHistory(string sessionId, TPlayerChatHistoryFilter filter);

        /// <summary>
        /// getPlayerComments
        /// </summary>
        Task<TReturnObjects> getPlayerComments(string sessionId, TGuid[] ids);

        /// <summary>
        /// getPlayerCompPointsBalances
        /// </summary>
        Task<TReturnObjects> getPlayerCompPointsBalances(string sessionId, TAccountingFilter filter);

        /// <summary>
        /// getPlayerCurrencyExchanges
        /// </summary>
        Task<TReturnObjects> getPlayerCurrencyExchanges(string sessionId, TCurrencyExchangeFilter filter);

        /// <summary>
        /// getPlayerDepositLimits
        /// </summary>
        Task<TReturnObjects> getPlayerDepositLimits(string sessionId, TGuid[] playerGuids, TDepositLimitsFilter filter);

        /// <summary>
        /// getPlayerDeposits
        /// </summary>
        Task<TReturnObjects> getPlayerDeposits(string sessionId, TPlayerDepositFilter filter);

        /// <summary>
        /// getPlayerDetailedTransactionHistory
        /// </summary>
        Task<TReturnObjects> getPlayerDetailedTransactionHistory(string sessionId, TDetailedTransactionHistoryFilter filter);

        /// <summary>
        /// getPlayerDisconnectionProtectionSetup
        /// </summary>
        Task<TReturnObjects> getPlayerDisconnectionProtectionSetup(string sessionId);

        /// <summary>
        /// getPlayerDocumentContent
        /// </summary>
        Task<TReturnObjects> getPlayerDocumentContent(string sessionId, TGuid documentId);

        /// <summary>
        /// Get last player documents (with different types) of the specified player.
        /// </summary>
        Task<TReturnObjects> getPlayerDocuments(string sessionId, TGuid[] playerIds);

        /// <summary>
        /// getPlayerEmailSettings
        /// </summary>
        Task<TReturnObjects> getPlayerEmailSettings(string sessionId, TGetPlayerEmailSettingsFilter filter);

        /// <summary>
        /// getPlayerExplorerSummaryReport
        /// </summary>
        Task<TReturnObjects> getPlayerExplorerSummaryReport(string sessionId, TGuid[] idList);

        /// <summary>
        /// getPlayerFailedLoginRegistrationSettings
        /// </summary>
        Task<TReturnObjects> getPlayerFailedLoginRegistrationSettings(string sessionId, TGuid settingsGuid);

        /// <summary>
        /// getPlayerForChangeStatus
        /// </summary>
        Task<TReturnObjects> getPlayerForChangeStatus(string sessionId, TGuid playerId);

        /// <summary>
        /// Gets players usage info to restrict it removal.
        /// </summary>
        Task<TReturnObjects> getPlayerGroupUsages(string sessionId, TGuid groupGuid);

        /// <summary>
        /// getPlayerGroupsForEdit
        /// </summary>
        Task<TReturnObjects> getPlayerGroupsForEdit(string sessionId);

        /// <summary>
        /// getPlayerHouseRevenue
        /// </summary>
        Task<TReturnObjects> getPlayerHouseRevenue(string sessionId, TAccountingFilter filter);

        /// <summary>
        /// getPlayerInactivitySettings
        /// </summary>
        Task<TReturnObjects> getPlayerInactivitySettings(string sessionId);

        /// <summary>
        /// Gets a list of iovation device.
        /// </summary>
        Task<TReturnObjects> getPlayerIovationDeviceList(string sessionId, TPlayerIovationDeviceListFilter filter);

        /// <summary>
        /// getPlayerIps
        /// </summary>
        Task<TReturnObjects> getPlayerIps(string sessionId, TIdListFilter filter);

        /// <summary>
        /// retrive all LevelNames of comp points settings from DB and order them according to comp points levels.
        /// </summary>
        Task<TReturnObjects> getPlayerLevelsNames(string sessionId);

        /// <summary>
        /// Gets a list of login device.
        /// </summary>
        Task<TReturnObjects> getPlayerLoginDeviceList(string sessionId, TPlayerLoginDeviceListFilter filter);

        /// <summary>
        /// getPlayerLoginHistory
        /// </summary>
        Task<TReturnObjects> getPlayerLoginHistory(string sessionId, TPlayerLoginHistoryFilter filter);

        /// <summary>
        /// Gets filtered and paginated PlayerNote list
        /// </summary>
        Task<TReturnObjects> getPlayerNotes(string sessionId, TPlayerNotesFilter filter);

        /// <summary>
        /// getPlayerNotification
        /// </summary>
        Task<TReturnObjects> getPlayerNotification(string sessionId, TGuid notificationId);

        /// <summary>
        /// getPlayerNotificationSendingHistory
        /// </summary>
        Task<TReturnObjects> getPlayerNotificationSendingHistory(string sessionId, TGuid notificationId);

        /// <summary>
        /// getPlayerNotificationsList
        /// </summary>
        Task<TReturnObjects> getPlayerNotificationsList(string sessionId, TPlayerNotificationListFilter filter);

        /// <summary>
        /// getPlayerOpponentStatistics
        /// </summary>
        Task<TReturnObjects> getPlayerOpponentStatistics(string sessionId, TOpponentStatisticsFilter filter, TGuid[] players);

        /// <summary>
        /// getPlayerPermissions
        /// </summary>
        Task<TReturnObjects> getPlayerPermissions(string sessionId);

        /// <summary>
        /// getPlayerPokerGameStatistics
        /// </summary>
        Task<TReturnObjects> getPlayerPokerGameStatistics(string sessionId, TPlayerPokerGameStatisticsFilter filter);

        /// <summary>
        /// getPlayerPokerTableHistory
        /// </summary>
        Task<TReturnObjects> getPlayerPokerTableHistory(string sessionId, TPokerGameSessionsFilter filter, TGuid[] players);

        /// <summary>
        /// Only specified filter is used. @param filter - Player Tournament Statistic Query Filter.
        /// </summary>
        Task<TReturnObjects> getPlayerPokerTournamentStatistics(string sessionId, TPlayerPokerTournamentStatisticsFilter filter);

        /// <summary>
        /// As getRegistrationSettings but for players
        /// </summary>
        Task<TReturnObjects> getPlayerRegistrationSettings(string sessionId, TGuid settingsGuid);

        /// <summary>
        /// getPlayerRummyHandsHistory
        /// </summary>
        Task<TReturnObjects> getPlayerRummyHandsHistory(string sessionId, TRummyHandFilter filter);

        /// <summary>
        /// getPlayerRummyTableHistory
        /// </summary>
        Task<TReturnObjects> getPlayerRummyTableHistory(string sessionId, TGuid[] players, TRummyTableFilter filter);

        /// <summary>
        /// getPlayerSummaryBalances
        /// </summary>
        Task<TReturnObjects> getPlayerSummaryBalances(string sessionId, TAccountingFilter filter);

        /// <summary>
        /// getPlayerTournamentOpponentStatistics
        /// </summary>
        Task<TReturnObjects> getPlayerTournamentOpponentStatistics(string sessionId, TTournamentOpponentStatisticsFilter filter, TGuid[] players);

        /// <summary>
        /// getPlayerTournamentOpponentStatisticsDetails
        /// </summary>
        Task<TReturnObjects> getPlayerTournamentOpponentStatisticsDetails(string sessionId, TTournamentOpponentStatisticsDetailsFilter filter);

        /// <summary>
        /// getPlayerTournamentOpponentStatisticsHands
        /// </summary>
        Task<TReturnObjects> getPlayerTournamentOpponentStatisticsHands(string sessionId, TPlayerTournamentOpponentStatisticsHandsFilter filter);

        /// <summary>
        /// getPlayerTournamentOpponentStatisticsHandsPage
        /// </summary>
        Task<TReturnObjects> getPlayerTournamentOpponentStatisticsHandsPage(string sessionId, TGuid tournamentId, TGuid[] gamerIds, TGuid queryId, TGuid handId, System.Int64 maxCountRecord);

        /// <summary>
        /// getPlayerTournamentOpponentStatisticsTournaments
        /// </summary>
        Task<TReturnObjects> getPlayerTournamentOpponentStatisticsTournaments(string sessionId, System.String queryId, TGuid resultId, TTournamentOpponentTournamentsFilter filter);

        /// <summary>
        /// Get player visible wallet types. All types (cash, bonus, lock, comp points, tournament, and so on)
        /// </summary>
        Task<TReturnObjects> getPlayerVisibleExternalWallets(string sessionId, TGuid playerGuid);

        /// <summary>
        /// Get player visible wallet types. Only main types (cash and bonus)
        /// </summary>
        Task<TReturnObjects> getPlayerVisibleGeneralWallets(string sessionId, TGuid playerGuid);

        /// <summary>
        /// getPlayerWithdrawals
        /// </summary>
        Task<TReturnObjects> getPlayerWithdrawals(string sessionId, TPlayerWithdrawalFilter filter);

        /// <summary>
        /// getPlayersBalances
        /// </summary>
        Task<TReturnObjects> getPlayersBalances(string sessionId, TGuid wallet, TGuid[] idList);

        /// <summary>
        /// getPlayersContestList
        /// </summary>
        Task<TReturnObjects> getPlayersContestList(string sessionId, TContestListFilter filter);

        /// <summary>
        /// getPlayersForChangeStatus
        /// </summary>
        Task<TReturnObjects> getPlayersForChangeStatus(string sessionId, TGuid[] playerIds);

        /// <summary>
        /// getPlayersPaymentMeansList
        /// </summary>
        Task<TReturnObjects> getPlayersPaymentMeansList(string sessionId, TPlayersPaymentMeansListFilter filter);

        /// <summary>
        /// getPlayersPersonal
        /// </summary>
        Task<TReturnObjects> getPlayersPersonal(string sessionId, TGuid[] ids);

        /// <summary>
        /// getPlayersPokerHandsHistory
        /// </summary>
        Task<TReturnObjects> getPlayersPokerHandsHistory(string sessionId, TPokerHandFilter filter);

        /// <summary>
        /// getPlayersPokerHandsHistoryPage
        /// </summary>
        Task<TReturnObjects> getPlayersPokerHandsHistoryPage(string sessionId, TPokerHandsPageFilter filter);

        /// <summary>
        /// Gets sum-cash wallets till level, used for filtration of the players on commands.
        /// </summary>
        Task<TReturnObjects> getPlayersReferringSettings(string sessionId, TIdListFilter playersIdList);

        /// <summary>
        /// Gets playersrestrictions according to specified filter and paginated.
        /// </summary>
        Task<TReturnObjects> getPlayersRestrictions(string sessionId, TPlayersRestrictionsFilter filter);

        /// <summary>
        /// Gets summary player information, including cash, bonus and lock money volumes (without tournament wallets).
        /// </summary>
        Task<TReturnObjects> getPlayersSummary(string sessionId, TGuid[] filter);

        /// <summary>
        /// getPlayersSummaryByFilter
        /// </summary>
        Task<TReturnObjects> getPlayersSummaryByFilter(string sessionId, TPlayersListFilter filter);

        /// <summary>
        /// getPokerBlindStructure
        /// </summary>
        Task<TReturnObjects> getPokerBlindStructure(string sessionId, TGuid guid);

        /// <summary>
        /// getPokerBoostPoolsHistory
        /// </summary>
        Task<TReturnObjects> getPokerBoostPoolsHistory(string sessionId, TPokerTableFilter filter);

        /// <summary>
        /// getPokerBoostPoolsList
        /// </summary>
        Task<TReturnObjects> getPokerBoostPoolsList(string sessionId, TPokerTableGroupFilter filter);

        /// <summary>
        /// getPokerBoostPoolsSessions
        /// </summary>
        Task<TReturnObjects> getPokerBoostPoolsSessions(string sessionId, TPokerGameSessionsFilter filter);

        /// <summary>
        /// getPokerGameSessions
        /// </summary>
        Task<TReturnObjects> getPokerGameSessions(string sessionId, TPokerGameSessionsFilter filter);

        /// <summary>
        /// getPokerGameStatistics
        /// </summary>
        Task<TReturnObjects> getPokerGameStatistics(string sessionId, TPokerGameStatisticsFilter filter);

        /// <summary>
        /// Gets poker hand history details with player history for specified timeframe and tables guids (in datasets, row format)
        /// </summary>
        Task<TReturnObjects> getPokerGameStatisticsHandsHistory(string sessionId, TPokerGameStatisticsHandFilter filter);

        /// <summary>
        /// getPokerHandHistoryDetails
        /// </summary>
        Task<TReturnObjects> getPokerHandHistoryDetails(string sessionId, TPokerHandHistoryDetailsFilter filter);

        /// <summary>
        /// getPokerHandsHistory
        /// </summary>
        Task<TReturnObjects> getPokerHandsHistory(string sessionId, TPokerHandFilter filter);

        /// <summary>
        /// Gets hands with serial equal or greater than minimum specified hand serial and less or equal than maximum specified hand serial and paginated
        /// </summary>
        Task<TReturnObjects> getPokerHandsHistoryPage(string sessionId, TPokerHandsPageFilter filter);

        /// <summary>
        /// getPokerPayoutStructure
        /// </summary>
        Task<TReturnObjects> getPokerPayoutStructure(string sessionId, TGuid[] guids);

        /// <summary>
        /// getPokerPayoutStructureList
        /// </summary>
        Task<TReturnObjects> getPokerPayoutStructureList(string sessionId);

        /// <summary>
        /// getPokerPrivateTablesSettings
        /// </summary>
        Task<TReturnObjects> getPokerPrivateTablesSettings(string sessionId, TPokerPrivateTablesSettingsFilter filter);

        /// <summary>
        /// getPokerTableGroupList
        /// </summary>
        Task<TReturnObjects> getPokerTableGroupList(string sessionId, TPokerTableGroupFilter filter);

        /// <summary>
        /// getPokerTableGroupSettingsById
        /// </summary>
        Task<TReturnObjects> getPokerTableGroupSettingsById(string sessionId, TGuid guid);

        /// <summary>
        /// getPokerTableHistory
        /// </summary>
        Task<TReturnObjects> getPokerTableHistory(string sessionId, TPokerTableFilter filter);

        /// <summary>
        /// getPokerTableStatisticsByPosition
        /// </summary>
        Task<TReturnObjects> getPokerTableStatisticsByPosition(string sessionId, TPokerTableStatisticsByPositionFilter filter);

        /// <summary>
        /// getPokerTournamentInfo
        /// </summary>
        Task<TReturnObjects> getPokerTournamentInfo(string sessionId, TGuid[] tournamentHistoryIds);

        /// <summary>
        /// getPokerTournamentPlayersHistory
        /// </summary>
        Task<TReturnObjects> getPokerTournamentPlayersHistory(string sessionId, TPokerTournamentPlayerHistoryFilter filter);

        /// <summary>
        /// getPokerTournamentRegistrationInfo
        /// </summary>
        Task<TReturnObjects> getPokerTournamentRegistrationInfo(string sessionId, TGuid tournamentId, TGuid tournamentSettingsGuid);

        /// <summary>
        /// getPokerTournamentSeries
        /// </summary>
        Task<TReturnObjects> getPokerTournamentSeries(string sessionId, TGuid seriesGuid);

        /// <summary>
        /// getPokerTournamentSettings Deprecated - Will be removed soon; use getPokerTournamentSettingsByGuids or findAllTournamentSettings that are logically the same
        /// </summary>
        Task<TReturnObjects> getPokerTournamentSettings(string sessionId, TPokerTournamentSettingsFilter filter);

        /// <summary>
        /// getPokerTournamentSettingsByGuids
        /// </summary>
        Task<TReturnObjects> getPokerTournamentSettingsByGuids(string sessionId, TIdListFilter filter);

        /// <summary>
        /// getPokerTournamentStatistics
        /// </summary>
        Task<TReturnObjects> getPokerTournamentStatistics(string sessionId, TPokerTournamentStatisticsFilter filter);

        /// <summary>
        /// Gets poker tournament hand history details for specified tournament from tables distributions (in datasets, row format)
        /// </summary>
        Task<TReturnObjects> getPokerTournamentStatisticsHandsHistory(string sessionId, TPokerTournamentStatisticsHandFilter filter);

        /// <summary>
        /// getPokerTournamentStatisticsHistory
        /// </summary>
        Task<TReturnObjects> getPokerTournamentStatisticsHistory(string sessionId, TPokerTournamentStatisticsHistoryFilter filter);

        /// <summary>
        /// getPokerTournamentTables
        /// </summary>
        Task<TReturnObjects> getPokerTournamentTables(string sessionId, TPokerTournamentTableFilter filter);

        /// <summary>
        /// getPokerTournamentsHistory
        /// </summary>
        Task<TReturnObjects> getPokerTournamentsHistory(string sessionId, TPokerTournamentHistoryFilter filter);

        /// <summary>
        /// getPokerWindfallHistory
        /// </summary>
        Task<TReturnObjects> getPokerWindfallHistory(string sessionId, TPokerWindfallHistoryFilter filter);

        /// <summary>
        /// getPokerWindfallPlayersHistory
        /// </summary>
        Task<TReturnObjects> getPokerWindfallPlayersHistory(string sessionId, TPokerWindfallPlayerHistoryFilter filter);

        /// <summary>
        /// getPokerWindfallSettings
        /// </summary>
        Task<TReturnObjects> getPokerWindfallSettings(string sessionId, TWindfallTournamentSettingsFilter filter);

        /// <summary>
        /// getPokerWindfallSettingsByGuids
        /// </summary>
        Task<TReturnObjects> getPokerWindfallSettingsByGuids(string sessionId, TIdListFilter filter);

        /// <summary>
        /// getPredefinedAvatarsSettings
        /// </summary>
        Task<TReturnObjects> getPredefinedAvatarsSettings(string sessionId);

        /// <summary>
        /// getPrepaidCardList
        /// </summary>
        Task<TReturnObjects> getPrepaidCardList(string sessionId, TPrepaidCardListFilter filter);

        /// <summary>
        /// getPrepaidCardTransactionList
        /// </summary>
        Task<TReturnObjects> getPrepaidCardTransactionList(string sessionId, TPrepaidCardTransactionListFilter filter);

        /// <summary>
        /// getPrepaidCardsBalance
        /// </summary>
        Task<TReturnObjects> getPrepaidCardsBalance(string sessionId, TAccountingFilter filter);

        /// <summary>
        /// getPrepaidCardsSeries
        /// </summary>
        Task<TReturnObjects> getPrepaidCardsSeries(string sessionId, TPrepaidCardsSeriesFilter filter);

        /// <summary>
        /// getProductForEdit
        /// </summary>
        Task<TReturnObjects> getProductForEdit(string sessionId, TGuid productGuid);

        /// <summary>
        /// getProductsList
        /// </summary>
        Task<TReturnObjects> getProductsList(string sessionId, TProductListFilter filter);

        /// <summary>
        /// Gets promocodes that can be used for giving promo codes bonuses (deposit(deferred) players bonuses and manual bonuses)
        /// </summary>
        Task<TReturnObjects> getPromoCodesForGiveBonus(string sessionId, System.Boolean massMode);

        /// <summary>
        /// getPromotionForEdit
        /// </summary>
        Task<TReturnObjects> getPromotionForEdit(string sessionId, TGuid promotionGuid);

        /// <summary>
        /// Returns available parameters for promotion effect with gift payments
        /// </summary>
        Task<TReturnObjects> getPromotionPayoutDetails(string sessionId, TGuid promotionPayoutDetailsType, TGuid promotionId);

        /// <summary>
        /// Gets promotion schedule settings for selected promotion
        /// </summary>
        Task<TReturnObjects> getPromotionSchedule(string sessionId, TGuid promotionGuid);

        /// <summary>
        /// getPromotionalCodeForEdit
        /// </summary>
        Task<TReturnObjects> getPromotionalCodeForEdit(string sessionId, TGuid promoCodeId);

        /// <summary>
        /// getPromotionalCodes
        /// </summary>
        Task<TReturnObjects> getPromotionalCodes(string sessionId, TPromocodeFilter filter);

        /// <summary>
        /// getPromotionsBonusHistory
        /// </summary>
        Task<TReturnObjects> getPromotionsBonusHistory(string sessionId, TPromotionsBonusHistoryFilter filter);

        /// <summary>
        /// getPromotionsBonusRewards
        /// </summary>
        Task<TReturnObjects> getPromotionsBonusRewards(string sessionId, TPromotionsBonusRewardsFilter filter);

        /// <summary>
        /// getPromotionsList
        /// </summary>
        Task<TReturnObjects> getPromotionsList(string sessionId, TPromotionsListFilter filter);

        /// <summary>
        /// Gets promotion's usage info.
        /// </summary>
        Task<TReturnObjects> getPromotionsUsages(string sessionId, TPromotionsUsagesFilter filter);

        /// <summary>
        /// getPseudonyms
        /// </summary>
        Task<TReturnObjects> getPseudonyms(string sessionId, TPseudonymsFilter filter);

        /// <summary>
        /// getPurchasesList
        /// </summary>
        Task<TReturnObjects> getPurchasesList(string sessionId, TPurchaseListFilter filter);

        /// <summary>
        /// getQuickSeatCategoryBlocks
        /// </summary>
        Task<TReturnObjects> getQuickSeatCategoryBlocks(string sessionId, TGuid categoryId);

        /// <summary>
        /// getRakeStructure
        /// </summary>
        Task<TReturnObjects> getRakeStructure(string sessionId, TGuid rakeId);

        /// <summary>
        /// getRakeStructureFilteredList
        /// </summary>
        Task<TReturnObjects> getRakeStructureFilteredList(string sessionId, TRakeStructureFilter filter);

        /// <summary>
        /// getReferredPlayers
        /// </summary>
        Task<TReturnObjects> getReferredPlayers(string sessionId, TReferredPlayersFilter filter);

        /// <summary>
        /// getReferringSettings
        /// </summary>
        Task<TReturnObjects> getReferringSettings(string sessionId);

        /// <summary>
        /// getRemoteActivityHistory
        /// </summary>
        Task<TReturnObjects> getRemoteActivityHistory(string sessionId, TRemoteActivityHistoryFilter filter);

        /// <summary>
        /// Gets transantions statistics between main wallet and tournament, lock and external wallets.
        /// </summary>
        Task<TReturnObjects> getRemoteActivitySummary(string sessionId, TWalletsRepPeriodFilter filter);

        /// <summary>
        /// getRemoteGame
        /// </summary>
        Task<TReturnObjects> getRemoteGame(string sessionId, TGuid gameId);

        /// <summary>
        /// Gets list of remote game sessions.
        /// </summary>
        Task<TReturnObjects> getRemoteGameSessions(string sessionId, TRemoteGameSessionFilter filter);

        /// <summary>
        /// getRemoteGamesList
        /// </summary>
        Task<TReturnObjects> getRemoteGamesList(string sessionId, TRemoteGamesFilter filter);

        /// <summary>
        /// getRemoteSystems
        /// </summary>
        Task<TReturnObjects> getRemoteSystems(string sessionId);

        /// <summary>
        /// Gets all requested reports of current user
        /// </summary>
        Task<TReturnObjects> getRequestedReports(string sessionId, TRequestedReportsFilter filter);

        /// <summary>
        /// getRevenueFromPlayers
        /// </summary>
        Task<TReturnObjects> getRevenueFromPlayers(string sessionId, TAffiliateRevenueFromPlayersFilter filter);

        /// <summary>
        /// getRevenueFromWMasters
        /// </summary>
        Task<TReturnObjects> getRevenueFromWMasters(string sessionId, TIdListFilter ids);

        /// <summary>
        /// Gets rummy hands history for selected players with pagination and sorting
        /// </summary>
        Task<TReturnObjects> getRummyHandsHistory(string sessionId, TRummyHandFilter filter);

        /// <summary>
        /// getRummyHandsHistoryAndWinners
        /// </summary>
        Task<TReturnObjects> getRummyHandsHistoryAndWinners(string sessionId, TRummyHandWinnersFilter filter);

        /// <summary>
        /// getRummyHandsHistoryDetails
        /// </summary>
        Task<TReturnObjects> getRummyHandsHistoryDetails(string sessionId, TGuid tableId, TGuid handId);

        /// <summary>
        /// getRummyTableGroupList
        /// </summary>
        Task<TReturnObjects> getRummyTableGroupList(string sessionId, TRummyTableGroupFilter filter);

        /// <summary>
        /// getRummyTableHistory
        /// </summary>
        Task<TReturnObjects> getRummyTableHistory(string sessionId, TRummyTableFilter filter);

        /// <summary>
        /// getSessionData
        /// </summary>
        Task<TReturnObjects> getSessionData(string sessionId);

        /// <summary>
        /// getSlotChatMessagesByFilter
        /// </summary>
        Task<TReturnObjects> getSlotChatMessagesByFilter(string sessionId, TSlotChatMessageFilter filter);

        /// <summary>
        /// getSlotMachineList
        /// </summary>
        Task<TReturnObjects> getSlotMachineList(string sessionId, TSlotMachineListFilter filter);

        /// <summary>
        /// Gets slot machine settings
        /// </summary>
        Task<TReturnObjects> getSlotMachineSettings(string sessionId);

        /// <summary>
        /// getSlotMachineStatistics
        /// </summary>
        Task<TReturnObjects> getSlotMachineStatistics(string sessionId, TGuid machineGuid);

        /// <summary>
        /// getSlotMachineWizardData
        /// </summary>
        Task<TReturnObjects> getSlotMachineWizardData(string sessionId, TGuid machineGuid);

        /// <summary>
        /// getSlotTimeoutsSettings
        /// </summary>
        Task<TReturnObjects> getSlotTimeoutsSettings(string sessionId, TGuid availabilityType);

        /// <summary>
        /// getSlotTimeoutsSettingsList
        /// </summary>
        Task<TReturnObjects> getSlotTimeoutsSettingsList(string sessionId);

        /// <summary>
        /// getSmsProviderForEdit
        /// </summary>
        Task<TReturnObjects> getSmsProviderForEdit(string sessionId, TGuid guid);

        /// <summary>
        /// getSmsProviders
        /// </summary>
        Task<TReturnObjects> getSmsProviders(string sessionId);

        /// <summary>
        /// getSuspicionSettings
        /// </summary>
        Task<TReturnObjects> getSuspicionSettings(string sessionId);

        /// <summary>
        /// getSuspiciousPlayers
        /// </summary>
        Task<TReturnObjects> getSuspiciousPlayers(string sessionId, TSuspiciousPlayersFilter filter);

        /// <summary>
        /// getSuspiciousPokerGameSessions
        /// </summary>
        Task<TReturnObjects> getSuspiciousPokerGameSessions(string sessionId, TSuspiciousPokerGameSessionFilter filter);

        /// <summary>
        /// Gets poker hand history details with players history data
        /// </summary>
        Task<TReturnObjects> getSuspiciousPokerHands(string sessionId, TSuspiciousPokerHandFilter filter);

        /// <summary>
        /// getTamperToken
        /// </summary>
        Task<TReturnObjects> getTamperToken(string sessionId, TGuid tokenGuid);

        /// <summary>
        /// getTamperTokensMaintenanceReport
        /// </summary>
        Task<TReturnObjects> getTamperTokensMaintenanceReport(string sessionId, TTamperTokensMaintenanceReportFilter filter);

        /// <summary>
        /// Gets tournament players action history (tournament audit log).
        /// </summary>
        Task<TReturnObjects> getTournamentActionsHistory(string sessionId, TTournamentActionsHistoryFilter filter);

        /// <summary>
        /// Gets tournament chat history for packed tournament id in Datasets.                      </br>
        /// poker history format (in sets): table name, sender full name, message, datetime
        /// </summary>
        Task<TReturnObjects> getTournamentChatHistory(string sessionId, TGuid tournamentId);

        /// <summary>
        /// Gets tournament hand history details with players history data, filtered by TournamentPlayerIds
        /// </summary>
        Task<TReturnObjects> getTournamentHandsHistory(string sessionId, TPokerHandFilter filter);

        /// <summary>
        /// Gets hands with serial equal or greater than minimum specified hand serial and less or equal than maximum specified hand serial and paginated
        /// </summary>
        Task<TReturnObjects> getTournamentHandsHistoryPage(string sessionId, TPokerHandsPageFilter filter);

        /// <summary>
        /// Gets tournaments money adjustments according to specified filter.
        /// </summary>
        Task<TReturnObjects> getTournamentMoneyAdjustments(string sessionId, TTournamentMoneyAdjustmentFilter filter);

        /// <summary>
        /// getTournamentOpponentStatistics
        /// </summary>
        Task<TReturnObjects> getTournamentOpponentStatistics(string sessionId, TTournamentOpponentStatisticsFilter filter);

        /// <summary>
        /// Gets tournament from 1 player hand history details within paraneters period
        /// </summary>
        Task<TReturnObjects> getTournamentPlayerHandsHistory(string sessionId, TTournamentPlayerHandFilter filter);

        /// <summary>
        /// getTournamentPlayerHandsHistoryPage
        /// </summary>
        Task<TReturnObjects> getTournamentPlayerHandsHistoryPage(string sessionId, TGuid tournamentId, TGuid tournamentPlayerId, TGuid queryId, TGuid handId, System.Int64 maxCountRecord);

        /// <summary>
        /// getTournamentPlayers
        /// </summary>
        Task<TReturnObjects> getTournamentPlayers(string sessionId, TTournamentPlayersFilter filter);

        /// <summary>
        /// Gets a list of transaction fees
        /// </summary>
        Task<TReturnObjects> getTransactionFees(string sessionId, TTransactionFeesFilter filter);

        /// <summary>
        /// Gets a list of transaction fees for edit
        /// </summary>
        Task<TReturnObjects> getTransactionFeesForEdit(string sessionId, TGetTransactionFeesForEditArgs args);

        /// <summary>
        /// getTransactions
        /// </summary>
        Task<TReturnObjects> getTransactions(string sessionId, TTransactionFilter filter);

        /// <summary>
        /// getTransfersForSelectedPlayers
        /// </summary>
        Task<TReturnObjects> getTransfersForSelectedPlayers(string sessionId, TPlayerToPlayerTransferFilter filter);

        /// <summary>
        /// getUsedTags
        /// </summary>
        Task<TReturnObjects> getUsedTags(string sessionId);

        /// <summary>
        /// getUserAccessRules can throw TSessionExpiredException
        /// </summary>
        Task<TReturnObjects> getUserAccessRules(string sessionId, TGuid[] guids);

        /// <summary>
        /// getUserById can throw TUserNotFoundException
        /// </summary>
        Task<TReturnObjects> getUserById(string sessionId, TUserIds userIds);

        /// <summary>
        /// getUserByLogin
        /// </summary>
        Task<TReturnObjects> getUserByLogin(string sessionId, TGetUserByLoginArgs args);

        /// <summary>
        /// getUserTransferLimits
        /// </summary>
        Task<TReturnObjects> getUserTransferLimits(string sessionId, TGuid[] list);

        /// <summary>
        /// getVerifyPlayerFormContent
        /// </summary>
        Task<TReturnObjects> getVerifyPlayerFormContent(string sessionId, TGetVerifyPlayerFormContentArgs args);

        /// <summary>
        /// getVisitStat
        /// </summary>
        Task<TReturnObjects> getVisitStat(string sessionId, TVisitStatisticsFilter filter);

        /// <summary>
        /// getWMasterMailSettings
        /// </summary>
        Task<TReturnObjects> getWMasterMailSettings(string sessionId, TGuid[] ids);

        /// <summary>
        /// getWMasterPaymentHistory
        /// </summary>
        Task<TReturnObjects> getWMasterPaymentHistory(string sessionId, TWebmasterPaymentFilter filter);

        /// <summary>
        /// getWMasterPercent
        /// </summary>
        Task<TReturnObjects> getWMasterPercent(string sessionId, TWMasterPercentFilter filter);

        /// <summary>
        /// getWMasterPersonal
        /// </summary>
        Task<TReturnObjects> getWMasterPersonal(string sessionId, TIdListFilter ids);

        /// <summary>
        /// getWMasterStatistics
        /// </summary>
        Task<TReturnObjects> getWMasterStatistics(string sessionId, TWalletFilter filter);

        /// <summary>
        /// getWMasterSummaryInfo
        /// </summary>
        Task<TReturnObjects> getWMasterSummaryInfo(string sessionId, TIdListFilter ids);

        /// <summary>
        /// getWMasterSummaryInfoByFilter
        /// </summary>
        Task<TReturnObjects> getWMasterSummaryInfoByFilter(string sessionId, TWebmastersFilter filter);

        /// <summary>
        /// getWaitingRandomBonusOptions
        /// </summary>
        Task<TReturnObjects> getWaitingRandomBonusOptions(string sessionId, TGuid bonusGuid);

        /// <summary>
        /// getWalletExchangeSettings
        /// </summary>
        Task<TReturnObjects> getWalletExchangeSettings(string sessionId);

        /// <summary>
        /// getWebmasterAnalizer
        /// </summary>
        Task<TReturnObjects> getWebmasterAnalizer(string sessionId, TWebmasterAnalizerFilter filter);

        /// <summary>
        /// getWebmasterChargebacks
        /// </summary>
        Task<TReturnObjects> getWebmasterChargebacks(string sessionId, TRepPeriodFilter filter);

        /// <summary>
        /// getWebmasterPaymentsByFilter
        /// </summary>
        Task<TReturnObjects> getWebmasterPaymentsByFilter(string sessionId, TWebmasterPaymentFilter filter);

        /// <summary>
        /// getWebmasterRegistrationSettings
        /// </summary>
        Task<TReturnObjects> getWebmasterRegistrationSettings(string sessionId);

        /// <summary>
        /// Gets webmaster's promotions usages info.
        /// </summary>
        Task<TReturnObjects> getWebmastersPromotionsUsages(string sessionId, TPromotionsUsagesFilter filter);

        /// <summary>
        /// Gets tournament players action history (tournament audit log).
        /// </summary>
        Task<TReturnObjects> getWindfallActionsHistory(string sessionId, TTournamentActionsHistoryFilter filter);

        /// <summary>
        /// getWinnersStat
        /// </summary>
        Task<TReturnObjects> getWinnersStat(string sessionId, TPlayerStatisticsFilter filter);

        /// <summary>
        /// getWithdrawals
        /// </summary>
        Task<TReturnObjects> getWithdrawals(string sessionId, TWithdrawalFilter filter);

        /// <summary>
        /// getWmMailingList
        /// </summary>
        Task<TReturnObjects> getWmMailingList(string sessionId, TWmMailingListFilter filter);

        /// <summary>
        /// giveBonus
        /// </summary>
        Task<TReturnObjects> giveBonus(string sessionId, TGiveBonusArgs args);

        /// <summary>
        /// giveBonusByPlayerGroup This routine makes bonus giving/charging for all players of specified player group.
        /// </summary>
        Task<TReturnObjects> giveBonusByPlayerGroup(string sessionId, TGiveBonusByPlayerGroupArgs args);

        /// <summary>
        /// importBotsFromCsv
        /// </summary>
        Task<TReturnObjects> importBotsFromCsv(string sessionId, TCsvImportData csvImportData);

        /// <summary>
        /// importOperationsFromCsv
        /// </summary>
        Task<TReturnObjects> importOperationsFromCsv(string sessionId, TCsvImportData csvImportData, System.String comment, System.Boolean sendNotifications);

        /// <summary>
        /// importPlayersFromCsv
        /// </summary>
        Task<TReturnObjects> importPlayersFromCsv(string sessionId, TCsvImportData csvImportData, System.String network);

        /// <summary>
        /// importPrepaidCardsFromCsv
        /// </summary>
        Task<TReturnObjects> importPrepaidCardsFromCsv(string sessionId, TCsvImportData csvImportData);

        /// <summary>
        /// includeToPlayerGroups
        /// </summary>
        Task<TReturnObjects> includeToPlayerGroups(string sessionId, TIncludeToPlayerGroupsArgs args);

        /// <summary>
        /// issueNewBanInTournament
        /// </summary>
        Task<TReturnObjects> issueNewBanInTournament(string sessionId, TIssueNewBanInTournamentArgs args);

        /// <summary>
        /// issueNewBanOnTable
        /// </summary>
        Task<TReturnObjects> issueNewBanOnTable(string sessionId, TIssueNewBanOnTableArgs args);

        /// <summary>
        /// joinPlayerToClan
        /// </summary>
        Task<TReturnObjects> joinPlayerToClan(string sessionId, TJoinPlayerToClanArgs args);

        /// <summary>
        /// Gets descriptions (names) of all saved groups of permissions for given user classification (via filter)
        /// </summary>
        Task<TReturnObjects> listAgentPermissionsGroup(string sessionId);

        /// <summary>
        /// Gets names of all saved groups of permissions for given user classification (via filter)
        /// </summary>
        Task<TReturnObjects> listAgentPermissionsGroupsNames(string sessionId, TPermissionsGroupFilter filter);

        /// <summary>
        /// listClanGameTemplates
        /// </summary>
        Task<TReturnObjects> listClanGameTemplates(string sessionId);

        /// <summary>
        /// listCompPointsEarnSettings
        /// </summary>
        Task<TReturnObjects> listCompPointsEarnSettings(string sessionId);

        /// <summary>
        /// Gets all comp points exchange rates.
        /// </summary>
        Task<TReturnObjects> listCompPointsExchangeRates(string sessionId);

        /// <summary>
        /// Gets all comp points levels.
        /// </summary>
        Task<TReturnObjects> listCompPointsLevels(string sessionId);

        /// <summary>
        /// listDataImportBatches
        /// </summary>
        Task<TReturnObjects> listDataImportBatches(string sessionId, TRepPeriodFilter filter);

        /// <summary>
        /// listGameBankAdjustments
        /// </summary>
        Task<TReturnObjects> listGameBankAdjustments(string sessionId, TGamePotAdjustmentFilter filter);

        /// <summary>
        /// listJackpotAdjustments
        /// </summary>
        Task<TReturnObjects> listJackpotAdjustments(string sessionId, TGamePotAdjustmentFilter filter);

        /// <summary>
        /// listMedals
        /// </summary>
        Task<TReturnObjects> listMedals(string sessionId, TMedalsListFilter filter);

        /// <summary>
        /// listPaymentMeansForAgentDeposit can throw TPaymentMeansTypeIsNotManual
        /// </summary>
        Task<TReturnObjects> listPaymentMeansForAgentDeposit(string sessionId, TGuid agentGuid, TGuid paymentMeansTypeGuid);

        /// <summary>
        /// listPaymentMeansForPlayerDeposit can throw TPaymentMeansTypeIsNotManual
        /// </summary>
        Task<TReturnObjects> listPaymentMeansForPlayerDeposit(string sessionId, TGuid playerGuid, TGuid paymentMeansTypeGuid);

        /// <summary>
        /// listPaymentMeansPropertiesDescriptions
        /// </summary>
        Task<TReturnObjects> listPaymentMeansPropertiesDescriptions(string sessionId, TGuid paymentMeansTypeGuid);

        /// <summary>
        /// Gets list of player limits information.
        /// </summary>
        Task<TReturnObjects> listPlayLimits(string sessionId);

        /// <summary>
        /// listPlayerAwards
        /// </summary>
        Task<TReturnObjects> listPlayerAwards(string sessionId, TPlayerAwardListFilter filter);

        /// <summary>
        /// listPlayerFailedLoginRegistrationSettings
        /// </summary>
        Task<TReturnObjects> listPlayerFailedLoginRegistrationSettings(string sessionId);

        /// <summary>
        /// listPlayerGroups
        /// </summary>
        Task<TReturnObjects> listPlayerGroups(string sessionId);

        /// <summary>
        /// listPlayerRegistrationSettings
        /// </summary>
        Task<TReturnObjects> listPlayerRegistrationSettings(string sessionId);

        /// <summary>
        /// listPlayerStatistics
        /// </summary>
        Task<TReturnObjects> listPlayerStatistics(string sessionId, TPlayerStatisticsSettingsFilter filter);

        /// <summary>
        /// listPokerTournamentSeries
        /// </summary>
        Task<TReturnObjects> listPokerTournamentSeries(string sessionId, TPokerTournamentSeriesFilter tournFilter);

        /// <summary>
        /// listQuickSeatBlocks
        /// </summary>
        Task<TReturnObjects> listQuickSeatBlocks(string sessionId);

        /// <summary>
        /// listTournamentTickets
        /// </summary>
        Task<TReturnObjects> listTournamentTickets(string sessionId, TTournamentTicketFilter filter);

        /// <summary>
        /// listUserAccessRules
        /// </summary>
        Task<TReturnObjects> listUserAccessRules(string sessionId, TUserAccessRuleFilter filter);

        /// <summary>
        /// lockPlayers
        /// </summary>
        Task<TReturnObjects> lockPlayers(string sessionId, TLockPlayersArgs args);

        /// <summary>
        /// lockPlayersInSuspiciousList
        /// </summary>
        Task<TReturnObjects> lockPlayersInSuspiciousList(string sessionId, TLockPlayersArgs args);

        /// <summary>
        /// lockWMaster
        /// </summary>
        Task<TReturnObjects> lockWMaster(string sessionId, System.Boolean @lock, TGuid[] ids);

        /// <summary>
        /// makeAgentDeposit can throw TAgentWalletsIsLocked
        /// </summary>
        Task<TReturnObjects> makeAgentDeposit(string sessionId, TMakeAgentDepositArgs args);

        /// <summary>
        /// makeAgentWalletPreferred
        /// </summary>
        Task<TReturnObjects> makeAgentWalletPreferred(string sessionId, TGuid agentGuid, TGuid walletTypeGuid);

        /// <summary>
        /// Makes clan balance adjustment
        /// </summary>
        Task<TReturnObjects> makeClanBalanceAdjustment(string sessionId, TMakeClanBalanceAdjustmentArgs args);

        /// <summary>
        /// Transfers money from one clan wallet to another one
        /// </summary>
        Task<TReturnObjects> makeClanTransfer(string sessionId, TMakeClanTransferArgs args);

        /// <summary>
        /// Makes default group of permissions.
        /// </summary>
        Task<TReturnObjects> makeDefaultAgentPermissionsGroup(string sessionId, TGuid groupId);

        /// <summary>
        /// Transfers cash from producer to consumer.
        /// </summary>
        Task<TReturnObjects> makePaymentForAgents(string sessionId, TAgentPaymentRequest request);

        /// <summary>
        /// makePlayerWalletPreferred
        /// </summary>
        Task<TReturnObjects> makePlayerWalletPreferred(string sessionId, TGuid playerGuid, TGuid walletTypeGuid);

        /// <summary>
        /// markPaymentMeansAsActive
        /// </summary>
        Task<TReturnObjects> markPaymentMeansAsActive(string sessionId, TGuid paymentMeansGuid);

        /// <summary>
        /// markPaymentMeansAsDeleted
        /// </summary>
        Task<TReturnObjects> markPaymentMeansAsDeleted(string sessionId, TGuid paymentMeansGuid);

        /// <summary>
        /// markPlayerAddressAsVerified
        /// </summary>
        Task<TReturnObjects> markPlayerAddressAsVerified(string sessionId, TMarkPlayerFieldAsVerifiedArgs args);

        /// <summary>
        /// markPlayerSsnAsVerified can throw TPlayerSsnCheckFormException
        /// </summary>
        Task<TReturnObjects> markPlayerSsnAsVerified(string sessionId, TMarkPlayerFieldAsVerifiedArgs args);

        /// <summary>
        /// markPlayersEmailsAsVerified
        /// </summary>
        Task<TReturnObjects> markPlayersEmailsAsVerified(string sessionId, TGuid[] ids, System.Boolean verified);

        /// <summary>
        /// markPlayersPhonesAsVerified
        /// </summary>
        Task<TReturnObjects> markPlayersPhonesAsVerified(string sessionId, TGuid[] ids, System.Boolean verified);

        /// <summary>
        /// markTournamentSettingsDeleted
        /// </summary>
        Task<TReturnObjects> markTournamentSettingsDeleted(string sessionId, TGuid[] guids);

        /// <summary>
        /// mergeAvatarsPack
        /// </summary>
        Task<TReturnObjects> mergeAvatarsPack(string sessionId, TGuid[] guids);

        /// <summary>
        /// Pauses all tournaments currently in progress.
        /// </summary>
        Task<TReturnObjects> pauseAllTournaments(string sessionId, System.String reason);

        /// <summary>
        /// Pauses running tournaments.
        /// </summary>
        Task<TReturnObjects> pauseTournament(string sessionId, TGuid[] tournamentGuids, System.String reason);

        /// <summary>
        /// payoutContest
        /// </summary>
        Task<TReturnObjects> payoutContest(string sessionId, TPayoutContestArgs args);

        /// <summary>
        /// publishAvatarsPacks
        /// </summary>
        Task<TReturnObjects> publishAvatarsPacks(string sessionId, TPublishAvatarsPacksArgs args);

        /// <summary>
        /// publishNews
        /// </summary>
        Task<TReturnObjects> publishNews(string sessionId, TPublishNewsArgs args);

        /// <summary>
        /// redistributeCashDropMoments
        /// </summary>
        Task<TReturnObjects> redistributeCashDropMoments(string sessionId, TGuid contestGuid, System.Boolean includeMissed);

        /// <summary>
        /// referAgentByAgent
        /// </summary>
        Task<TReturnObjects> referAgentByAgent(string sessionId, TGuid agentGuid, TGuid campaignGuid, TGuid subAgentGuid);

        /// <summary>
        /// referPlayerByAgent
        /// </summary>
        Task<TReturnObjects> referPlayerByAgent(string sessionId, TGuid agentGuid, TGuid campaignGuid, TGuid playerGuid);

        /// <summary>
        /// referPlayerByWebmaster
        /// </summary>
        Task<TReturnObjects> referPlayerByWebmaster(string sessionId, TGuid webmasterGuid, TGuid campaignGuid, TGuid playerGuid);

        /// <summary>
        /// referWebmasterByWebmaster
        /// </summary>
        Task<TReturnObjects> referWebmasterByWebmaster(string sessionId, TGuid webmasterGuid, TGuid campaignGuid, TGuid subWebmasterGuid);

        /// <summary>
        /// registerTournamentPlayer
        /// </summary>
        Task<TReturnObjects> registerTournamentPlayer(string sessionId, TRegisterTournamentPlayerArgs args);

        /// <summary>
        /// Deletes selected awards from player.
        /// </summary>
        Task<TReturnObjects> removePlayerAward(string sessionId, TGuid[] awardsId);

        /// <summary>
        /// renewTamperToken
        /// </summary>
        Task<TReturnObjects> renewTamperToken(string sessionId, TGuid tokenGuid, System.String comment);

        /// <summary>
        /// reservSlotMachine
        /// </summary>
        Task<TReturnObjects> reservSlotMachine(string sessionId, TReservSlotMachineArgs args);

        /// <summary>
        /// reserveAllMachines
        /// </summary>
        Task<TReturnObjects> reserveAllMachines(string sessionId, System.Int32 reservHours);

        /// <summary>
        /// resetAdminPassword
        /// </summary>
        Task<TReturnObjects> resetAdminPassword(string sessionId, TGuid adminGuid, System.String password);

        /// <summary>
        /// resetAgentPassword can throw TMailSendingException
        /// </summary>
        Task<TReturnObjects> resetAgentPassword(string sessionId, TGuid agentGuid, System.String password, System.Boolean sendMail);

        /// <summary>
        /// resetAllPersonalCashoutLimits
        /// </summary>
        Task<TReturnObjects> resetAllPersonalCashoutLimits(string sessionId);

        /// <summary>
        /// resetGameMachines
        /// </summary>
        Task<TReturnObjects> resetGameMachines(string sessionId, System.String gameName, System.Boolean resetOnlyUsingGameParameters);

        /// <summary>
        /// resetPersonalCashoutLimits
        /// </summary>
        Task<TReturnObjects> resetPersonalCashoutLimits(string sessionId, TGuid playerGuid);

        /// <summary>
        /// resetPlayerDisconnectionProtectionSetting
        /// </summary>
        Task<TReturnObjects> resetPlayerDisconnectionProtectionSetting(string sessionId, TGuid[] settingGuids);

        /// <summary>
        /// resetPlayerPassword can throw TMailSendingException
        /// </summary>
        Task<TReturnObjects> resetPlayerPassword(string sessionId, TGuid playerGuid, System.String password, System.Boolean sendMail);

        /// <summary>
        /// resetPlayerWallets can throw TPlayerWalletsIsLocked, TPlayerDoesNotHaveWalletOfType
        /// </summary>
        Task<TReturnObjects> resetPlayerWallets(string sessionId, TGuid[] idList, TGuid walletTypeGuid, TMoney amountTo, System.String comment);

        /// <summary>
        /// resetRoomMachines
        /// </summary>
        Task<TReturnObjects> resetRoomMachines(string sessionId, TGuid roomGuid);

        /// <summary>
        /// resetSlotMachine
        /// </summary>
        Task<TReturnObjects> resetSlotMachine(string sessionId, TGuid slotMachineGuid);

        /// <summary>
        /// resetUsersTransactionFees
        /// </summary>
        Task<TReturnObjects> resetUsersTransactionFees(string sessionId, TResetUserTransactionFeesArgs args);

        /// <summary>
        /// resetWMaster
        /// </summary>
        Task<TReturnObjects> resetWMaster(string sessionId, TGuid[] webmasterIds, TGuid emailTemplate, System.Boolean autoWithdraw, System.String comment);

        /// <summary>
        /// resetWebmasterPassword
        /// </summary>
        Task<TReturnObjects> resetWebmasterPassword(string sessionId, TGuid webmasterGuid, System.String password, System.Boolean sendMail);

        /// <summary>
        /// Restarts transaction (Deposit, Cash Out or a Transfer)
        /// </summary>
        Task<TReturnObjects> restartTransaction(string sessionId, TGuid transactionId);

        /// <summary>
        /// restrictPlayers
        /// </summary>
        Task<TReturnObjects> restrictPlayers(string sessionId, TRestrictPlayersArgs args);

        /// <summary>
        /// restrictPlayersInSuspiciousList
        /// </summary>
        Task<TReturnObjects> restrictPlayersInSuspiciousList(string sessionId, TRestrictPlayersArgs args);

        /// <summary>
        /// Rolls back previousely performed transactions whose identifiers are in given list.
        /// </summary>
        Task<TReturnObjects> rollbackTransactions(string sessionId, TGuid[] transactionIdList);

        /// <summary>
        /// searchClanMembers
        /// </summary>
        Task<TReturnObjects> searchClanMembers(string sessionId, TSearchClanMembersArgs args);

        /// <summary>
        /// Gets hand data by hand number for any hands in poker history.
        /// </summary>
        Task<TReturnObjects> searchHandsByNumber(string sessionId, System.Int64 handNumber);

        /// <summary>
        /// Gets hand data by hand number and player guid.
        /// </summary>
        Task<TReturnObjects> searchPlayerHandsByNumber(string sessionId, TGuid playerGuid, System.Int64 handNumber);

        /// <summary>
        /// Gets hand data by hand number and tournament guid.
        /// </summary>
        Task<TReturnObjects> searchTournamentHandsByNumber(string sessionId, TGuid tournamentGuid, System.Int64 handNumber);

        /// <summary>
        /// sendBonusListMail
        /// </summary>
        Task<TReturnObjects> sendBonusListMail(string sessionId, TBonusListFilter filter, TBonusListParameters parameters);

        /// <summary>
        /// sendMail
        /// </summary>
        Task<TReturnObjects> sendMail(string sessionId, TMailingListFilter filter);

        /// <summary>
        /// sendMailByPlayerGroup This routine makes mailing to all players of specified player group
        /// </summary>
        Task<TReturnObjects> sendMailByPlayerGroup(string sessionId, TSendMailByPlayerGroupArgs args);

        /// <summary>
        /// sendMessageToChatOfTable
        /// </summary>
        Task<TReturnObjects> sendMessageToChatOfTable(string sessionId, TSendMessageToChatOfTableArgs args);

        /// <summary>
        /// sendMessageToChatOfTournament
        /// </summary>
        Task<TReturnObjects> sendMessageToChatOfTournament(string sessionId, TSendMessageToChatOfTournamentArgs args);

        /// <summary>
        /// sendWmMail
        /// </summary>
        Task<TReturnObjects> sendWmMail(string sessionId, TWmMailingListFilter filter);

        /// <summary>
        /// setAdmin
        /// </summary>
        Task<TReturnObjects> setAdmin(string sessionId, TAdminForEdit adminAndRoles);

        /// <summary>
        /// setAdminAccessRole
        /// </summary>
        Task<TReturnObjects> setAdminAccessRole(string sessionId, TAdminAccessRoleConfig roleConfig);

        /// <summary>
        /// Changes the status of selected admin. If the new status is 'Deleted' then deletion is done.
        /// </summary>
        Task<TReturnObjects> setAdminStatus(string sessionId, TGuid[] adminIds, TGuid statusId, System.String comment);

        /// <summary>
        /// setAdvertisements
        /// </summary>
        Task<TReturnObjects> setAdvertisements(string sessionId, TSetAdvertisementArgs args);

        /// <summary>
        /// setAgentBalanceAdjustment
        /// </summary>
        Task<TReturnObjects> setAgentBalanceAdjustment(string sessionId, TSetAgentBalanceAdjustmentArgs args);

        /// <summary>
        /// setAgentCashoutRequestReversal can throw TWebmasterHasNotSufficientCashAmountForOperation, TInconsistentRatioBetweenRefundedMoneyAndPlayerBalance
        /// </summary>
        Task<TReturnObjects> setAgentCashoutRequestReversal(string sessionId, TAgentCashoutRequest request);

        /// <summary>
        /// setAgentCompulsoryCashout
        /// </summary>
        Task<TReturnObjects> setAgentCompulsoryCashout(string sessionId, TSetAgentCompulsoryCashoutArgs args);

        /// <summary>
        /// setAgentPersonal can throw TAgentCreateException
        /// </summary>
        Task<TReturnObjects> setAgentPersonal(string sessionId, TAgentPersonal agentPersonal);

        /// <summary>
        /// setAgentRegistrationSettings
        /// </summary>
        Task<TReturnObjects> setAgentRegistrationSettings(string sessionId, TRegistrationSettings registrationSettings);

        /// <summary>
        /// setAgentRevenueAdjustment
        /// </summary>
        Task<TReturnObjects> setAgentRevenueAdjustment(string sessionId, TGuid agentId, TMoney adjustment, System.String comment);

        /// <summary>
        /// setAgentRevenueSettings
        /// </summary>
        Task<TReturnObjects> setAgentRevenueSettings(string sessionId, TAgentRevenueSettings agentRevenueSettings, System.Boolean modifySubAgentsPercents, TGuid[] agentIdList);

        /// <summary>
        /// setAgentStatus can throw TOperationIsNotAllowed
        /// </summary>
        Task<TReturnObjects> setAgentStatus(string sessionId, TGuid[] agentGuids, TGuid statusGuid);

        /// <summary>
        /// setAgentWalletVisibility
        /// </summary>
        Task<TReturnObjects> setAgentWalletVisibility(string sessionId, TGuid agentGuid, TGuid walletTypeGuid, System.Boolean visible);

        /// <summary>
        /// setBlackListRecord
        /// </summary>
        Task<TReturnObjects> setBlackListRecord(string sessionId, TBlackListRecord record);

        /// <summary>
        /// setBonusRewardSettings
        /// </summary>
        Task<TReturnObjects> setBonusRewardSettings(string sessionId, TSetBonusRewardSettings settings);

        /// <summary>
        /// Enables or disables bot credentials.
        /// </summary>
        Task<TReturnObjects> setBotSettingsStatus(string sessionId, TGuid personId, System.Boolean enable);

        /// <summary>
        /// setBotStrategy
        /// </summary>
        Task<TReturnObjects> setBotStrategy(string sessionId, TBotStrategySummaryInfo info);

        /// <summary>
        /// setBotStrategyBalanceAdjustment
        /// </summary>
        Task<TReturnObjects> setBotStrategyBalanceAdjustment(string sessionId, TSetBotStrategyBalanceAdjustmentArgs args);

        /// <summary>
        /// setBotStrategyStatus
        /// </summary>
        Task<TReturnObjects> setBotStrategyStatus(string sessionId, TGuid strategyId, System.Boolean enable);

        /// <summary>
        /// setCampaign
        /// </summary>
        Task<TReturnObjects> setCampaign(string sessionId, TCampaign campaign);

        /// <summary>
        /// Changes cashout limits of specified currencies.
        /// </summary>
        Task<TReturnObjects> setCashoutLimits(string sessionId, TCashoutLimits[] limitsList);

        /// <summary>
        /// Change settings of the cash out pages.
        /// </summary>
        Task<TReturnObjects> setCashoutPageSettings(string sessionId, TCashoutPageSettings[] settingsList);

        /// <summary>
        /// setCashoutRequestApproveForAgent can throw TRequestedCashOutSumExceedsRemainingBalanceException, TAgentHasNotPaymentMeansForCashoutRequestWithType,
        ///TGeoLocationRequired, TTransactionNotMoneyCompatibleException //- When pay adjustment amount does not fill all not confirmed deposits. //- On attempt to apply this method to
        ///non-cash out request transaction.
        /// </summary>
        Task<TReturnObjects> setCashoutRequestApproveForAgent(string sessionId, TSetCashoutRequestApproveForAgentArgs args);

        /// <summary>
        /// setCashoutRequestApproveForPlayer
        /// </summary>
        Task<TReturnObjects> setCashoutRequestApproveForPlayer(string sessionId, TSetCashoutRequestApproveForPlayerArgs args);

        /// <summary>
        /// setCashoutRequestReversal can throw TRequestedCashOutSumExceedsRemainingBalanceException, TPlayerHasNotPaymentMeansForCashoutRequestWithType, TGeoLocationRequired, TGcoinIsDelayed
        /// </summary>
        Task<TReturnObjects> setCashoutRequestReversal(string sessionId, TPlayerCashoutRequest request);

        /// <summary>
        /// setCasinoGameSettings
        /// </summary>
        Task<TReturnObjects> setCasinoGameSettings(string sessionId, TSetCasinoGameSettings args);

        /// <summary>
        /// Sets settings of the chat channels.
        /// </summary>
        Task<TReturnObjects> setChatChannels(string sessionId, TChatChannel[] chatChannels);

        /// <summary>
        /// Adds or changes existing clan
        /// </summary>
        Task<TReturnObjects> setClan(string sessionId, TClan clan);

        /// <summary>
        /// Updates comment and/or enabled properties. for clan template in casino admin clan and game type options
        /// </summary>
        Task<TReturnObjects> setClanGameTemplate(string sessionId, TClanGameTemplate template);

        /// <summary>
        /// setCommonGameConfig can throw TInvalidTimeValues
        /// </summary>
        Task<TReturnObjects> setCommonGameConfig(string sessionId, TCommonGameConfig config);

        /// <summary>
        /// setCompPointsAdjustment
        /// </summary>
        Task<TReturnObjects> setCompPointsAdjustment(string sessionId, TSetCompPointsAdjustmentArgs args);

        /// <summary>
        /// setCompPointsEarnSettings
        /// </summary>
        Task<TReturnObjects> setCompPointsEarnSettings(string sessionId, TCompPointsEarnSettings settings);

        /// <summary>
        /// Changes comp points exchange rates.
        /// </summary>
        Task<TReturnObjects> setCompPointsExchangeRateSettings(string sessionId, TCompPointsExchangeRateSettings[] ratesSettings);

        /// <summary>
        /// setCompPointsSettings
        /// </summary>
        Task<TReturnObjects> setCompPointsSettings(string sessionId, TCompPointsSettings settings);

        /// <summary>
        /// Change points for contest participant(s).
        /// </summary>
        Task<TReturnObjects> setContestParticipantPoints(string sessionId, TSetContestParticipantPointsArgs args);

        /// <summary>
        /// setContestPayoutTemplate
        /// </summary>
        Task<TReturnObjects> setContestPayoutTemplate(string sessionId, TContestPaytableTemplate template);

        /// <summary>
        /// setContestSettings
        /// </summary>
        Task<TReturnObjects> setContestSettings(string sessionId, TContestSettingsWizard wizard);

        /// <summary>
        /// setContestVisibility
        /// </summary>
        Task<TReturnObjects> setContestVisibility(string sessionId, TSetContestVisibilityArgs args);

        /// <summary>
        /// setCurrencyExchangeRates
        /// </summary>
        Task<TReturnObjects> setCurrencyExchangeRates(string sessionId, TCurrencyExchangeRateSettings exchangeRate);

        /// <summary>
        /// setCustomAvatarStatus
        /// </summary>
        Task<TReturnObjects> setCustomAvatarStatus(string sessionId, TGuid statusGuid, TGuid[] idList);

        /// <summary>
        /// setDeclineDeposits
        /// </summary>
        Task<TReturnObjects> setDeclineDeposits(string sessionId, System.Boolean declined, TGuid[] playerIds);

        /// <summary>
        /// setDepositBonusSettings
        /// </summary>
        Task<TReturnObjects> setDepositBonusSettings(string sessionId, TSetDepositBonusSettingsArgs args);

        /// <summary>
        /// Changes Payment deposit limits of specified currencies.
        /// </summary>
        Task<TReturnObjects> setDepositLimits(string sessionId, TDepositLimits[] depositLimits, System.Boolean applyToAll);

        /// <summary>
        /// Change settings of the deposit pages.
        /// </summary>
        Task<TReturnObjects> setDepositPageSettings(string sessionId, TDepositPageSettings[] settingsList);

        /// <summary>
        /// setEnabledMailTemplates
        /// </summary>
        Task<TReturnObjects> setEnabledMailTemplates(string sessionId, TSetEnabledEmailTemplatesArgs args);

        /// <summary>
        /// setExternalRemoteGame
        /// </summary>
        Task<TReturnObjects> setExternalRemoteGame(string sessionId, TSetExternalRemoteGame item);

        /// <summary>
        /// setFraudPaymentForPlayer This routine changes state of payment transaction to "fraud" and balance adjustment transaction to "fraud adjustment".                      </br>
        ///
        /// - sendToPlayer - send money to player from bank.
        /// </summary>
        Task<TReturnObjects> setFraudPaymentForPlayer(string sessionId, TGuid depositGuid, System.Boolean sendToPlayer);

        /// <summary>
        /// setFreeGameSettings
        /// </summary>
        Task<TReturnObjects> setFreeGameSettings(string sessionId, TFreeGameSettings settings);

        /// <summary>
        /// setGameClientAppearanceGamesListConfig
        /// </summary>
        Task<TReturnObjects> setGameClientAppearanceGamesListConfig(string sessionId, TSetGameClientAppearanceGamesListConfig args);

        /// <summary>
        /// setGameClientsAppearanceSettings
        /// </summary>
        Task<TReturnObjects> setGameClientsAppearanceSettings(string sessionId, TSetGameClientAppearanceSetttingsArgs args);

        /// <summary>
        /// setGameRoomEnabled can throw TGameRoomCannotEnableBecauseRegularBotListPoolEmpty
        /// </summary>
        Task<TReturnObjects> setGameRoomEnabled(string sessionId, TGuid[] roomGuids, System.Boolean enabled);

        /// <summary>
        /// setGameRoomFromWizard
        /// </summary>
        Task<TReturnObjects> setGameRoomFromWizard(string sessionId, TGameRoomWizard wizard);

        /// <summary>
        /// Updates general clan settings
        /// </summary>
        Task<TReturnObjects> setGeneralClansSettings(string sessionId, TGeneralClansSettings settings);

        /// <summary>
        /// setGeoIpProvider
        /// </summary>
        Task<TReturnObjects> setGeoIpProvider(string sessionId, TGeoIpProvider provider);

        /// <summary>
        /// setGoldJackpotAdjustment
        /// </summary>
        Task<TReturnObjects> setGoldJackpotAdjustment(string sessionId, TSetGoldJackpotAdjustmentArgs args);

        /// <summary>
        /// setJackpot
        /// </summary>
        Task<TReturnObjects> setJackpot(string sessionId, TSetJackpotArgs args);

        /// <summary>
        /// setJackpotStatus
        /// </summary>
        Task<TReturnObjects> setJackpotStatus(string sessionId, TGuid jackpotId, System.Boolean enabled);

        /// <summary>
        /// Changes status of the link between agent and another agent.
        /// </summary>
        Task<TReturnObjects> setLinkStatusBetweenAgentAndAgent(string sessionId, TGuid recordId, TGuid agentId, TGuid refAgentId, System.Boolean statusActive);

        /// <summary>
        /// Changes status of the link between agent and player.
        /// </summary>
        Task<TReturnObjects> setLinkStatusBetweenAgentAndPlayer(string sessionId, TGuid recordId, TGuid agentId, TGuid refPlayerId, System.Boolean statusActive);

        /// <summary>
        /// setLinkStatusBetweenWm
        /// </summary>
        Task<TReturnObjects> setLinkStatusBetweenWm(string sessionId, TGuid recordId, TGuid webmasterId, TGuid refWebmasterId, System.Boolean active);

        /// <summary>
        /// setLinkStatusBetweenWmAndPlayer
        /// </summary>
        Task<TReturnObjects> setLinkStatusBetweenWmAndPlayer(string sessionId, TGuid recordId, TGuid webmasterId, TGuid refPlayerId, System.Boolean statusActive);

        /// <summary>
        /// setMailTemplate
        /// </summary>
        Task<TReturnObjects> setMailTemplate(string sessionId, TEmailTemplate template);

        /// <summary>
        /// setMailTemplateFaces
        /// </summary>
        Task<TReturnObjects> setMailTemplateFaces(string sessionId, TSetMailTemplateFacesArgs args);

        /// <summary>
        /// setMedalStatus
        /// </summary>
        Task<TReturnObjects> setMedalStatus(string sessionId, TGuid[] medalsId, System.Boolean active);

        /// <summary>
        /// setNews
        /// </summary>
        Task<TReturnObjects> setNews(string sessionId, TNews newNews);

        /// <summary>
        /// Change settings of the payment system.
        /// </summary>
        Task<TReturnObjects> setPaymentSystemSettings(string sessionId, TPaymentSystemSettings settings);

        /// <summary>
        /// Changes personal cashout transanction fee overrides.
        /// </summary>
        Task<TReturnObjects> setPersonalCashoutLimits(string sessionId, TSetPersonalCashoutLimitsArgs args);

        /// <summary>
        /// setPlayLimits
        /// </summary>
        Task<TReturnObjects> setPlayLimits(string sessionId, TSetPlayLimitsArgs args);

        /// <summary>
        /// Set alias for player
        /// </summary>
        Task<TReturnObjects> setPlayerAlias(string sessionId, System.String alias, TGuid[] ids);

        /// <summary>
        /// setPlayerBonusAdjustment
        /// </summary>
        Task<TReturnObjects> setPlayerBonusAdjustment(string sessionId, TSetPlayerBonusAdjustmentArgs args);

        /// <summary>
        /// setPlayerCashAdjustment can throw TNotMoneyCompatibleAdjustmentTransactionAllocationException, TAdjustmentPlayerDoesNotHaveSufficientCash
        /// </summary>
        Task<TReturnObjects> setPlayerCashAdjustment(string sessionId, TSetPlayerCashAdjustmentArgs args);

        /// <summary>
        /// setPlayerChatAllowed
        /// </summary>
        Task<TReturnObjects> setPlayerChatAllowed(string sessionId, System.Boolean chatAllowed, TGuid[] ids);

        /// <summary>
        /// setPlayerComment
        /// </summary>
        Task<TReturnObjects> setPlayerComment(string sessionId, TSetPlayerCommentArgs args);

        /// <summary>
        /// setPlayerCompulsoryCashout can throw TPlayerDoesNotHaveSufficientCash
        /// </summary>
        Task<TReturnObjects> setPlayerCompulsoryCashout(string sessionId, TSetPlayerCompulsoryCashoutArgs args);

        /// <summary>
        /// setPlayerDeposit can throw TDepositBonusActionIsNotApplicable, TPlayerWalletsIsLocked, TPlayerGroupIsRequiredForThisDepsoitBonus, TPlayerIsNotInRequiredPlayerGroupForThisDepositBonus, TPromoCodeIsNotFound,
        ///TCannotPerformDepositCsException, TBonusWithExpectedPromocodeNotFound, TNotactualOrNonExistentPaymentSystem, TPaymentSystemDoesNotSupportCashoutOperations, TForbiddenWalletType
        /// </summary>
        Task<TReturnObjects> setPlayerDeposit(string sessionId, TSetPlayerDepositArgs args);

        /// <summary>
        /// setPlayerDepositLimits
        /// </summary>
        Task<TReturnObjects> setPlayerDepositLimits(string sessionId, TSetPlayerDepositLimitsArgs args);

        /// <summary>
        /// setPlayerDisconnectionProtectionSetup
        /// </summary>
        Task<TReturnObjects> setPlayerDisconnectionProtectionSetup(string sessionId, TPlayerDisconnectionProtectionSetup setup);

        /// <summary>
        /// setPlayerFailedLoginRegistrationSettings
        /// </summary>
        Task<TReturnObjects> setPlayerFailedLoginRegistrationSettings(string sessionId, TFailedLoginSettings args);

        /// <summary>
        /// setPlayerGroups
        /// </summary>
        Task<TReturnObjects> setPlayerGroups(string sessionId, TSetPlayerGroupsArgs args);

        /// <summary>
        /// setPlayerInactivitySettings
        /// </summary>
        Task<TReturnObjects> setPlayerInactivitySettings(string sessionId, TPlayersInactivitySettings playersInactivitySettings);

        /// <summary>
        /// setPlayerNotification
        /// </summary>
        Task<TReturnObjects> setPlayerNotification(string sessionId, TPlayerNotification playerNotification);

        /// <summary>
        /// setPlayerPermissions
        /// </summary>
        Task<TReturnObjects> setPlayerPermissions(string sessionId, TSetPlayerPermissionsArgs args);

        /// <summary>
        /// As getRegistrationSettings but for player
        /// </summary>
        Task<TReturnObjects> setPlayerRegistrationSettings(string sessionId, TRegistrationSettings registrationSettings);

        /// <summary>
        /// setPlayerStatisticsStatus
        /// </summary>
        Task<TReturnObjects> setPlayerStatisticsStatus(string sessionId, TGuid[] settingIds, TGuid status);

        /// <summary>
        /// setPlayerTrusted
        /// </summary>
        Task<TReturnObjects> setPlayerTrusted(string sessionId, System.Boolean trusted, TGuid[] ids);

        /// <summary>
        /// setPlayerWalletVisibility
        /// </summary>
        Task<TReturnObjects> setPlayerWalletVisibility(string sessionId, TGuid playerGuid, TGuid walletTypeGuid, System.Boolean visible);

        /// <summary>
        /// setPlayersEmailSettings
        /// </summary>
        Task<TReturnObjects> setPlayersEmailSettings(string sessionId, TSetPlayersEmailSettingsArgs args);

        /// <summary>
        /// setPlayersPersonal
        /// </summary>
        Task<TReturnObjects> setPlayersPersonal(string sessionId, TPlayerPersonal player);

        /// <summary>
        /// setPlayersReferringSettings
        /// </summary>
        Task<TReturnObjects> setPlayersReferringSettings(string sessionId, TPlayerReferringSettings settings);

        /// <summary>
        /// setPokerTableGroupSettings
        /// </summary>
        Task<TReturnObjects> setPokerTableGroupSettings(string sessionId, TPokerTableGroup group);

        /// <summary>
        /// setPokerTableGroupStatus
        /// </summary>
        Task<TReturnObjects> setPokerTableGroupStatus(string sessionId, TSetPokerTableGroupStatusArgs args);

        /// <summary>
        /// setPokerTournamentSeries
        /// </summary>
        Task<TReturnObjects> setPokerTournamentSeries(string sessionId, TPokerTournamentSeries series, System.Boolean enableNow);

        /// <summary>
        /// setPokerTournamentSettings
        /// </summary>
        Task<TReturnObjects> setPokerTournamentSettings(string sessionId, TAbstractTournamentSettings tournamentSettings);

        /// <summary>
        /// setPokerWindfallSettings
        /// </summary>
        Task<TReturnObjects> setPokerWindfallSettings(string sessionId, TPokerWindfallSettings tournamentSettings);

        /// <summary>
        /// setPredefinedAvatarsSettings
        /// </summary>
        Task<TReturnObjects> setPredefinedAvatarsSettings(string sessionId, TSetPredefinedAvatarsSettingsArgs args);

        /// <summary>
        /// setProduct can throw TDBAActionInvalidValueException
        /// </summary>
        Task<TReturnObjects> setProduct(string sessionId, TProduct product);

        /// <summary>
        /// setPromotion can throw TPromotionDeleteException - Promotion is in use and cannot be deleted.
        /// </summary>
        Task<TReturnObjects> setPromotion(string sessionId, TPromotion promotion);

        /// <summary>
        /// Sets selected schedule for selected promotion
        /// </summary>
        Task<TReturnObjects> setPromotionSchedule(string sessionId, TGuid promotionGuid, TPromotionSchedule schedule);

        /// <summary>
        /// setPromotionalCode
        /// </summary>
        Task<TReturnObjects> setPromotionalCode(string sessionId, TPromoCode promoCode);

        /// <summary>
        /// setPromotionalCodeActivity
        /// </summary>
        Task<TReturnObjects> setPromotionalCodeActivity(string sessionId, TGuid[] promoCodes, System.Boolean activate);

        /// <summary>
        /// setPseudonym
        /// </summary>
        Task<TReturnObjects> setPseudonym(string sessionId, TPseudonym pseudonym);

        /// <summary>
        /// setPseudonymsConfig
        /// </summary>
        Task<TReturnObjects> setPseudonymsConfig(string sessionId, TPseudonymsConfig config);

        /// <summary>
        /// setQuickSeatBlockStatus can throw TQuickSeatAskForConfirmation
        /// </summary>
        Task<TReturnObjects> setQuickSeatBlockStatus(string sessionId, TGuid[] blockIds, TGuid newStatus);

        /// <summary>
        /// setQuickSeatCategoryBlocks
        /// </summary>
        Task<TReturnObjects> setQuickSeatCategoryBlocks(string sessionId, TQuickSeatCategory category);

        /// <summary>
        /// setReferringSettings
        /// </summary>
        Task<TReturnObjects> setReferringSettings(string sessionId, TPlayerReferringSettings refSettings, System.Boolean deletePersonalSettingsForAllUsers);

        /// <summary>
        /// setRemoteActivity
        /// </summary>
        Task<TReturnObjects> setRemoteActivity(string sessionId, TRemoteActivityHistory activity);

        /// <summary>
        /// setRemoteGame
        /// </summary>
        Task<TReturnObjects> setRemoteGame(string sessionId, TSetRemoteGame args);

        /// <summary>
        /// setRemoteSystem
        /// </summary>
        Task<TReturnObjects> setRemoteSystem(string sessionId, TRemoteSystem remoteSystem);

        /// <summary>
        /// setRummyTableGroup
        /// </summary>
        Task<TReturnObjects> setRummyTableGroup(string sessionId, TRummyTableGroup group);

        /// <summary>
        /// setRummyTableGroupStatus
        /// </summary>
        Task<TReturnObjects> setRummyTableGroupStatus(string sessionId, TRummyTableGroup group);

        /// <summary>
        /// setSlotMachine
        /// </summary>
        Task<TReturnObjects> setSlotMachine(string sessionId, TSlotMachine machine);

        /// <summary>
        /// setSlotMachineEnabled
        /// </summary>
        Task<TReturnObjects> setSlotMachineEnabled(string sessionId, TGuid slotMachineGuid, System.Boolean enabled, TReservSlotMachineArgs args);

        /// <summary>
        /// setSlotMachineFromWizard
        /// </summary>
        Task<TReturnObjects> setSlotMachineFromWizard(string sessionId, TSlotMachineWizard wizard);

        /// <summary>
        /// Updates slot machine settings
        /// </summary>
        Task<TReturnObjects> setSlotMachineSettings(string sessionId, TSlotMachineSettings settings);

        /// <summary>
        /// setSlotMachineTestMode
        /// </summary>
        Task<TReturnObjects> setSlotMachineTestMode(string sessionId, TGuid slotMachineGuid, System.Boolean testMode);

        /// <summary>
        /// setSlotTimeoutsSettings
        /// </summary>
        Task<TReturnObjects> setSlotTimeoutsSettings(string sessionId, TSlotPoolTimeoutsSettings settings);

        /// <summary>
        /// setStandardAvatarsPack
        /// </summary>
        Task<TReturnObjects> setStandardAvatarsPack(string sessionId, TAvatarsPack pack);

        /// <summary>
        /// setSuspicionSettings Change all values of SuspicionSettings
        /// </summary>
        Task<TReturnObjects> setSuspicionSettings(string sessionId, TSuspicionSettings args);

        /// <summary>
        /// setSystemAvatarsPack
        /// </summary>
        Task<TReturnObjects> setSystemAvatarsPack(string sessionId, TAvatarsPack pack);

        /// <summary>
        /// setTamperTokenComment
        /// </summary>
        Task<TReturnObjects> setTamperTokenComment(string sessionId, TGuid tokenGuid, System.String comment);

        /// <summary>
        /// setTokensAdjustment can throw TTransactionFrozenException
        /// </summary>
        Task<TReturnObjects> setTokensAdjustment(string sessionId, TSetTokensAdjustmentArgs args);

        /// <summary>
        /// setTournamentPassword
        /// </summary>
        Task<TReturnObjects> setTournamentPassword(string sessionId, TSetTournamentPasswordArgs args);

        /// <summary>
        /// setTournamentSchedule
        /// </summary>
        Task<TReturnObjects> setTournamentSchedule(string sessionId, TSetTournamentScheduleArgs args);

        /// <summary>
        /// setTournamentTicketsExpirationDate
        /// </summary>
        Task<TReturnObjects> setTournamentTicketsExpirationDate(string sessionId, TGuid[] ticketGuids, System.Nullable<System.DateTime> expirationDate);

        /// <summary>
        /// setTournamentTicketsStartingStack
        /// </summary>
        Task<TReturnObjects> setTournamentTicketsStartingStack(string sessionId, TGuid[] ticketGuids, TDecimal stack);

        /// <summary>
        /// setTournamentVisibility
        /// </summary>
        Task<TReturnObjects> setTournamentVisibility(string sessionId, TGuid tournamentGuid, System.Boolean visible);

        /// <summary>
        /// Sets a list of transaction fees for specific environments or unsets them to default (unchanged)
        /// </summary>
        Task<TReturnObjects> setTransactionFees(string sessionId, TSetTransactionFeesArgs args);

        /// <summary>
        /// setUserAccessRule can throw TSessionExpiredException
        /// </summary>
        Task<TReturnObjects> setUserAccessRule(string sessionId, TUserAccessRule rule);

        /// <summary>
        /// setUserAccessRuleActive can throw TSessionExpiredException
        /// </summary>
        Task<TReturnObjects> setUserAccessRuleActive(string sessionId, TGuid ruleGuid, System.Boolean active);

        /// <summary>
        /// setUserTransferLimits
        /// </summary>
        Task<TReturnObjects> setUserTransferLimits(string sessionId, TGuid userGuid, TTransferLimits[] newLimits);

        /// <summary>
        /// setUserTransferLimitsToDefault
        /// </summary>
        Task<TReturnObjects> setUserTransferLimitsToDefault(string sessionId, TGuid userGuid);

        /// <summary>
        /// setWMasterAlias
        /// </summary>
        Task<TReturnObjects> setWMasterAlias(string sessionId, TGuid[] ids, System.String newAlias);

        /// <summary>
        /// setWMasterMailSettings
        /// </summary>
        Task<TReturnObjects> setWMasterMailSettings(string sessionId, System.Boolean masMail, System.Boolean sysMail, TGuid[] ids);

        /// <summary>
        /// setWMasterPercent
        /// </summary>
        Task<TReturnObjects> setWMasterPercent(string sessionId, TSetWMasterPercentArgs args);

        /// <summary>
        /// Changed the status for selected webmasters. Status cannot be 'Preferred', use makeWMasterStatusPreferred for this.
        /// </summary>
        Task<TReturnObjects> setWMasterStatus(string sessionId, TGuid[] wemasterGuids, TGuid statusGuid);

        /// <summary>
        /// setWalletExchangeSettings
        /// </summary>
        Task<TReturnObjects> setWalletExchangeSettings(string sessionId, TWalletSettings settings);

        /// <summary>
        /// setWebmasterAdjustment
        /// </summary>
        Task<TReturnObjects> setWebmasterAdjustment(string sessionId, TGuid webmasterId, TMoney adjustment, System.String comment);

        /// <summary>
        /// setWebmasterPaymentApprove can throw TRequestedCashOutSumExceedsRemainingBalanceException
        /// </summary>
        Task<TReturnObjects> setWebmasterPaymentApprove(string sessionId, TSetWebmasterPaymentApproveArgs args);

        /// <summary>
        /// setWebmasterPaymentReversal can throw TWebmasterHasNotSufficientCashAmountForOperation, TRequestedCashOutSumExceedsRemainingBalanceException, //When the specified amount is higher than user can
        ///pay.
        /// </summary>
        Task<TReturnObjects> setWebmasterPaymentReversal(string sessionId, TWebmasterPayment payment, TGuid emailTemplate, System.String comment);

        /// <summary>
        /// setWebmasterRegistrationSettings
        /// </summary>
        Task<TReturnObjects> setWebmasterRegistrationSettings(string sessionId, TRegistrationSettings registrationSettings);

        /// <summary>
        /// unbanPlayerInTournament
        /// </summary>
        Task<TReturnObjects> unbanPlayerInTournament(string sessionId, TUnbanPlayerInTournamentArgs args);

        /// <summary>
        /// unbanPlayerOnTable
        /// </summary>
        Task<TReturnObjects> unbanPlayerOnTable(string sessionId, TUnbanPlayerOnTableArgs args);

        /// <summary>
        /// unlockPlayers
        /// </summary>
        Task<TReturnObjects> unlockPlayers(string sessionId, TUnlockPlayersArgs args);

        /// <summary>
        /// unlockPlayersInSuspiciousList
        /// </summary>
        Task<TReturnObjects> unlockPlayersInSuspiciousList(string sessionId, TUnlockPlayersArgs args);

        /// <summary>
        /// unregisterTournamentPlayersFromHistory
        /// </summary>
        Task<TReturnObjects> unregisterTournamentPlayersFromHistory(string sessionId, TGuid[] tournamentPlayerIds);

        /// <summary>
        /// unregisterTournamentPlayersFromList
        /// </summary>
        Task<TReturnObjects> unregisterTournamentPlayersFromList(string sessionId, TGuid[] tournamentPlayerIds);

        /// <summary>
        /// unsealWaitingRandomBonus
        /// </summary>
        Task<TReturnObjects> unsealWaitingRandomBonus(string sessionId, TGuid bonusGuid, System.Int32 option);

        /// <summary>
        /// updateAgentPermissionsGroup
        /// </summary>
        Task<TReturnObjects> updateAgentPermissionsGroup(string sessionId, TPermissionsGroup group);

        /// <summary>
        /// updateBlindStructure
        /// </summary>
        Task<TReturnObjects> updateBlindStructure(string sessionId, TBlindStructure blindStructure);

        /// <summary>
        /// updateChinesePokerPointsStructure
        /// </summary>
        Task<TReturnObjects> updateChinesePokerPointsStructure(string sessionId, TChinesePokerPointsStructure blindStructure);

        /// <summary>
        /// Updates comon currency withdrawal and deposit limits.
        /// </summary>
        Task<TReturnObjects> updateCommonTransferLimits(string sessionId, TTransferLimits[] newLimits, System.Boolean applyToAll);

        /// <summary>
        /// updateCompPointsLevelsAndRecalculatePlayers
        /// </summary>
        Task<TReturnObjects> updateCompPointsLevelsAndRecalculatePlayers(string sessionId, TCompPointsLevel[] levels);

        /// <summary>
        /// updateGameRestrictions
        /// </summary>
        Task<TReturnObjects> updateGameRestrictions(string sessionId, TGuid player, TGameRestrictionChange[] restrictions);

        /// <summary>
        /// updateGeoIpProviderDatabase
        /// </summary>
        Task<TReturnObjects> updateGeoIpProviderDatabase(string sessionId, TGuid providerGuid);

        /// <summary>
        /// updateIovationSettings
        /// </summary>
        Task<TReturnObjects> updateIovationSettings(string sessionId, TIovationSettings settings);

        /// <summary>
        /// updateLotteryPrizePayment
        /// </summary>
        Task<TReturnObjects> updateLotteryPrizePayment(string sessionId, TUpdateLotteryPrizePaymentArgs args);

        /// <summary>
        /// updateMedal
        /// </summary>
        Task<TReturnObjects> updateMedal(string sessionId, TMedal medal);

        /// <summary>
        /// updatePaymentMeans can throw TBadPaymentMeansValue, TPaymentMeansTypeIsIntermediary, TEmptyMandatoryParameter, TIncorrectParameterLength, TIncorrectParameterFormat, TPaymentMeansTypeNotFound
        /////- When mandatory (not readOnly) property is empty or null</br> //- When property value is too big or too small
        /// </summary>
        Task<TReturnObjects> updatePaymentMeans(string sessionId, TGuid paymentMeansGuid, TPaymentMeansProperty[] properties);

        /// <summary>
        /// updatePokerPayoutsStructure
        /// </summary>
        Task<TReturnObjects> updatePokerPayoutsStructure(string sessionId, TPayoutStructure payoutStructure);

        /// <summary>
        /// updatePokerTournamentSettingsTags can throw TInvalidSettings
        /// </summary>
        Task<TReturnObjects> updatePokerTournamentSettingsTags(string sessionId, TSettingsTags[] settingsTags);

        /// <summary>
        /// Updates product status.
        /// </summary>
        Task<TReturnObjects> updateProductStatus(string sessionId, TUpdateProductStatusArgs args);

        /// <summary>
        /// updateRakeStructure
        /// </summary>
        Task<TReturnObjects> updateRakeStructure(string sessionId, TRakeStructure blindStructure);

        /// <summary>
        /// updateSmsProvider
        /// </summary>
        Task<TReturnObjects> updateSmsProvider(string sessionId, TSmsProvider provider);

        /// <summary>
        /// updateTableGroupTags can throw TInvalidSettings
        /// </summary>
        Task<TReturnObjects> updateTableGroupTags(string sessionId, TSettingsTags[] settingsTags);

        /// <summary>
        /// updateWMaster
        /// </summary>
        Task<TReturnObjects> updateWMaster(string sessionId, TWebmasterPersonal webmaster);

        /// <summary>
        /// uploadFilter
        /// </summary>
        Task<TReturnObjects> uploadFilter(string sessionId, TUploadFilterArgs args);

        /// <summary>
        /// validateImportBotsFromCsv
        /// </summary>
        Task<TReturnObjects> validateImportBotsFromCsv(string sessionId, TCsvImportData csvImportData);

        /// <summary>
        /// validateImportOperationsFromCsv
        /// </summary>
        Task<TReturnObjects> validateImportOperationsFromCsv(string sessionId, TCsvImportData csvImportData);

        /// <summary>
        /// validateImportPlayersFromCsv
        /// </summary>
        Task<TReturnObjects> validateImportPlayersFromCsv(string sessionId, TCsvImportData csvImportData, System.String network);

        /// <summary>
        /// validateMailTemplateTexts
        /// </summary>
        Task<TReturnObjects> validateMailTemplateTexts(string sessionId, TEmailTemplate template);

        /// <summary>
        /// validatePromoCodeForGiveBonusAndReturnBonuses Validates promocode to be used for giving promo codes bonus. Promo code is valid if:
        /// * it'is exists in database
        /// * it'is not limited by players or time limits
        /// * it is enabled on bonus page (and is not redirected)
        /// Deferred to deposit promo code existance is not validated because there may be many bonus promocodes with same aliases. This possibility must be resolved in sql in preliminary coding.
        /// </summary>
        Task<TReturnObjects> validatePromoCodeForGiveBonusAndReturnBonuses(string sessionId, System.Boolean massMode, System.String promoCode);

        /// <summary>
        /// validateSclPocketCards
        /// </summary>
        Task<TReturnObjects> validateSclPocketCards(string sessionId, TGuid gameType, TGuid combination, System.String card1, System.String card2, System.Boolean suited, System.Boolean paired);

        /// <summary>
        /// viewAllPromoCodeAliases
        /// </summary>
        Task<TReturnObjects> viewAllPromoCodeAliases(string sessionId, TGuid promoCodeGuid);

        /// <summary>
        /// viewPaymentMeans
        /// </summary>
        Task<TReturnObjects> viewPaymentMeans(string sessionId, TGuid paymentMeansGuid);

        /// <summary>
        /// viewPaymentMeansForCashoutRequest
        /// </summary>
        Task<TReturnObjects> viewPaymentMeansForCashoutRequest(string sessionId, TViewPaymentMeansForCashoutRequestArgs args);

        /// <summary>
        /// viewPaymentMeansSavedInCashoutRequest can throw TSessionExpiredException
        /// </summary>
        Task<TReturnObjects> viewPaymentMeansSavedInCashoutRequest(string sessionId, TGuid cashoutRequestGuid);
    }
}
