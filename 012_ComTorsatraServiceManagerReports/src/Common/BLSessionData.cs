/*
 * Turns one received TSessionData object into the lookups the reports read for the rest of a
 * session. The private constructor reads the received fields once, wraps each array entry in its
 * BL or report-side type, and keys the resulting dictionaries by GUID, code or name. Constants and
 * Options are built before the configs that take them as arguments. Optional parts guarded by null
 * or emptiness checks leave their properties null. Wallet queries filter the private wallet
 * dictionary, and currency-code queries go to ServerFormatProvider.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Reports.Common.Currencies;
using Com.Torsatra.ServiceManager.Reports.Common.Dictionaries;
using Com.Torsatra.ServiceManager.Reports.Common.Faces;
using Com.Torsatra.ServiceManager.Reports.Common.Languages;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Attributes;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.SessionStatistics;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.Transport;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.History.RemoteActivity;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.History.RemoteSystem;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.GameMachinesList;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory.View;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Config;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.PaymentMeans.PrepaidCard.PrepaidCardsList;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CurrencyExchangeRates;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.News;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.Templates.MessageTemplates;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.PermissionsControl.PermissionsGroup;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.DetailedTransactionHistory;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.PlayerAttributes;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Rules.BizObj;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Groups.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.PersonalInfo;
using Com.Torsatra.ServiceManager.TransportLayer;
using CollectionUtils = Com.Torsatra.ServiceManager.Utils.CollectionUtils;

namespace Com.Torsatra.ServiceManager.Reports.Common {
/// <summary>
/// Holds session-wide configuration. Every property has only a getter and is assigned only in the
/// constructor, so the references do not change after construction, though several are exposed as
/// mutable IDictionary instances.
/// </summary>
public class BLSessionData
{
	/// <summary>
	/// The constructor is private, so no outside code can create an instance with new. The arrays
	/// read without a null check (casino wizard configs, countries, email template types, news
	/// parameters, rate retrievers and weight tables) must be present, because their Length or
	/// Select is used directly.
	/// </summary>
	private BLSessionData(TSessionData sessionData, IServer server) {
		AccessRuleEditorConfig = new BLUserAccessRuleEditorConfig(sessionData.accessRuleEditorConfig);
		AgentPermissionStructure = new BLPermissionStructureNode(sessionData.agentPermissionStructure);
		// The capacity is set from the array length. Add throws ArgumentException if two configs
		// share a GameName, so names must be unique.
		casinoGameWizardConfigsDictionary = new Dictionary<string, BLGameParametersWizardConfig>(sessionData.casinoGameWizardConfigs.Length);
		foreach (TGameParametersWizardConfig tConfig in sessionData.casinoGameWizardConfigs) {
			BLGameParametersWizardConfig config = new BLGameParametersWizardConfig(tConfig);
			casinoGameWizardConfigsDictionary.Add(config.GameName, config);
		}
		// Built early because GamesConfig, NewsTypesConfig, Options, the quick-seat, coarsening
		// and player-attribute configs, and ServerFormatProvider all read values from Constants.
		Constants = new BLConstants(sessionData.constants);
		// ToDictionary keyed by CID throws ArgumentException on a repeated CID, so the whole
		// construction fails on duplicate countries.
		Countries = sessionData.countries.Select(entry => new BLCountryDictionaryEntry(entry))
										.ToDictionary(entry => entry.CID);
		ServerDictionariesContainer = new ServerDictionariesContainer(sessionData.dictionaries);
		EmailTemplateTypes = new Dictionary<BLBaseGUID, BLEmailTemplateType>(sessionData.emailTemplateTypes.Length);
		foreach (TEmailTemplateType tEmailTemplateType in sessionData.emailTemplateTypes) {
			BLEmailTemplateType bLEmailTemplateType = new BLEmailTemplateType(tEmailTemplateType);
			// Keyed by Guid, and a repeated Guid throws from Add.
			EmailTemplateTypes.Add(bLEmailTemplateType.Guid, bLEmailTemplateType);
		}
		// When gameConfig is absent, GamesConfig stays null and callers must check it.
		if (sessionData.gameConfig != null) {
			GamesConfig = new BLGamesConfig(sessionData.gameConfig, Constants.GameMetaTypes);
		}
		// Wrapping with AsReadOnly stops callers from adding to or removing from the list through
		// the property.
		NewsParameters = sessionData.newsParameters.Select(newsTextParameter => new BLNewsTextParameter(newsTextParameter))
													.ToList()
													.AsReadOnly();
		if (sessionData.newsTypesConfig != null) {
			NewsTypesConfig = new NewsTypesConfig(sessionData.newsTypesConfig, Constants.ContentFormats, Constants.MessageInternalLinkTypes);
		}
		// Options must exist before FaceConfig, which takes Options.DefaultFaceName as its default
		// face.
		Options = new BLOptions(sessionData.options, Constants);
		FaceConfig = new BLFacesConfig(sessionData.faces, Options.DefaultFaceName);
		RateRetrivers = new Dictionary<string, BLCurrencyRateRetriver>(sessionData.rateRetrivers.Length);
		foreach (TCurrencyRateRetriver tCurrencyRateRetriver in sessionData.rateRetrivers) {
			BLCurrencyRateRetriver bLCurrencyRateRetriver = new BLCurrencyRateRetriver(tCurrencyRateRetriver);
			// Keyed by Code, so each retriever code may appear only once.
			RateRetrivers.Add(bLCurrencyRateRetriver.Code, bLCurrencyRateRetriver);
		}
		WeightTables = new Dictionary<string, BLWeightTable>(sessionData.weightTables.Length);
		foreach (TWeightTable tWeightTable in sessionData.weightTables) {
			BLWeightTable bLWeightTable = new BLWeightTable(tWeightTable);
			// Keyed by GameName, the same key type as the casino wizard configs, but in a separate
			// dictionary.
			WeightTables.Add(bLWeightTable.GameName, bLWeightTable);
		}
		if (sessionData.prepaidCardsConfig != null) {
			PrepaidCardsConfig = new BLPrepaidCardsConfig(sessionData.prepaidCardsConfig);
		}
		if (sessionData.agentTransactionHistoryFilter != null) {
			AgentTransactionHistoryFilter = new BLTransactionHistoryFilterItems(sessionData.agentTransactionHistoryFilter);
		}
		if (sessionData.playerTransactionHistoryFilter != null) {
			PlayerTransactionHistoryFilter = new BLTransactionHistoryFilterItems(sessionData.playerTransactionHistoryFilter);
		}
		// The remote-system configs are created only when CollectionUtils reports the array as
		// non-empty. Otherwise the properties stay null.
		if (!CollectionUtils.IsEmpty(sessionData.remoteSystemActivities)) {
			RemoteSystemActivitiesConfig = new BLRemoteSystemActivitiesConfig(sessionData.remoteSystemActivities);
		}
		if (!CollectionUtils.IsEmpty(sessionData.remoteSystems)) {
			RemoteSystemsConfig = new BLRemoteSystemsConfig(sessionData.remoteSystems);
		}
		// When walletTypes is absent, walletTypesDictionary stays null. DefaultWalletType,
		// GetWalletType and the GetWalletTypes overloads all index or enumerate it, so they assume
		// wallet types were received.
		if (sessionData.walletTypes != null) {
			walletTypesDictionary = new Dictionary<BLBaseGUID, BLWalletType>(sessionData.walletTypes.Length);
			foreach (TWalletType tWalletType in sessionData.walletTypes) {
				BLWalletType bLWalletType = new BLWalletType(tWalletType);
				walletTypesDictionary.Add(bLWalletType.Guid, bLWalletType);
			}
		}
		// Receives the raw walletTypes array rather than walletTypesDictionary, together with the
		// wallet and currency formats and Constants.WalletPocket. The currency-code methods below
		// rely on it.
		ServerFormatProvider = new ServerFormatProvider(sessionData.walletFormats, sessionData.currencyFormats, sessionData.walletTypes, Constants.WalletPocket);
		if (sessionData.playerGroupRuleEditorConfigForExclusions != null) {
			PlayerGroupRuleEditorConfigForExclusions = new BLPlayerGroupRuleEditorConfig(sessionData.playerGroupRuleEditorConfigForExclusions);
		}
		if (sessionData.playerGroupRuleEditorConfigForInclusions != null) {
			PlayerGroupRuleEditorConfigForInclusions = new BLPlayerGroupRuleEditorConfig(sessionData.playerGroupRuleEditorConfigForInclusions);
		}
		// Unlike the other optional collections, PaymentSystems is always created. It stays empty
		// rather than null when no payment systems arrive.
		PaymentSystems = new Dictionary<BLBaseGUID, BLPaymentSystem>();
		if (!CollectionUtils.IsEmpty(sessionData.paymentSystems)) {
			foreach (TPaymentSystem tPaymentSystem in sessionData.paymentSystems) {
				BLPaymentSystem blPaymentSystem = new BLPaymentSystem(tPaymentSystem);
				// Keyed by the system's Type, so two systems with the same Type throw from Add.
				PaymentSystems.Add(blPaymentSystem.Type, blPaymentSystem);
			}
		}
		if (sessionData.activePlayersListColumnsConfig != null) {
			// Each column group is wrapped one-to-one, in the order it was received.
			ActivePlayersListColumnsConfig = sessionData.activePlayersListColumnsConfig.Select(tGroup => new BLIdentifiableValuesGroup(tGroup))
																						.ToList();
		}
		if (sessionData.topPlayersColumnsConfig != null) {
			TopPlayersColumnsConfig = sessionData.topPlayersColumnsConfig.Select(tGroup => new BLIdentifiableValuesGroup(tGroup))
																		.ToList();
		}
		if (sessionData.emailTemplateTypesFilterConfig != null) {
			EmailTemplateTypesFilterConfig = sessionData.emailTemplateTypesFilterConfig.Select(valuesGroup => new BLIdentifiableValuesGroup(valuesGroup))
																						.ToList();
		}
		if (sessionData.auditLogOperationTypes != null) {
			AuditLogOperationTypes = new Dictionary<BLBaseGUID, BLAuditLogOperationType>(sessionData.auditLogOperationTypes.Length);
			foreach (TAuditLogOperationType tOperationType in sessionData.auditLogOperationTypes) {
				BLAuditLogOperationType operationType = new BLAuditLogOperationType(tOperationType);
				AuditLogOperationTypes.Add(operationType.Id, operationType);
			}
		}
		if (sessionData.sessionClientTypes != null) {
			SessionClientTypes = new Dictionary<BLBaseGUID, BLSessionClientType>(sessionData.sessionClientTypes.Length);
			foreach (TSessionClientType tClientType in sessionData.sessionClientTypes) {
				BLSessionClientType clientType = new BLSessionClientType(tClientType);
				SessionClientTypes.Add(clientType.Id, clientType);
			}
		}
		if (sessionData.languages != null) {
			Languages = sessionData.languages.Select(language => language.Create())
											.ToList();
		}
		// The null-conditional operator short-circuits the whole Select and ToDictionary chain. A
		// missing array yields a null property instead of an exception, while duplicate Guids
		// still throw.
		HistoryActionTypes = sessionData.historyActionTypes?.Select(action => new BLHandHistoryActionTypeConfig(action))
															.ToDictionary(action => action.Guid);
		if (sessionData.contestTypes != null) {
			// Converted through ContestTypeGroupTransportConverter.Create rather than a
			// constructor.
			ContestTypeGroups = sessionData.contestTypes.Select(type => ContestTypeGroupTransportConverter.Create(type))
														.ToList();
		}
		if (sessionData.playerHandAttributeGroups != null) {
			// CreateGroups drops groups whose entryIds list is empty.
			PlayerHandAttributeGroups = CreateGroups(sessionData.playerHandAttributeGroups);
		}
		if (sessionData.timezones != null) {
			// Distinct removes repeated ids, so received ids A, B, A become the list A, B in
			// first-seen order.
			TimeZoneIds = sessionData.timezones.Select(timezone => timezone.id)
											.Distinct()
											.ToList();
		}
		if (sessionData.quickSeatCategories != null) {
			// Each category is built with Constants.QuickSeatBlockTypes and
			// Constants.QuickSeatBlockFieldIds and keyed by its Guid.
			QuickSeatCategories = sessionData.quickSeatCategories.Select(quickSeatCategoryConfig => new QuickSeatCategoryConfig(quickSeatCategoryConfig, Constants.QuickSeatBlockTypes, Constants.QuickSeatBlockFieldIds))
																.ToDictionary(quickSeatCategoryConfig => quickSeatCategoryConfig.Guid);
		}
		if (sessionData.pokerTableAttributeGroups != null) {
			PokerTableAttributeGroups = CreateGroups(sessionData.pokerTableAttributeGroups);
		}
		if (sessionData.tournamentAttributeGroups != null) {
			TournamentAttributeGroups = CreateGroups(sessionData.tournamentAttributeGroups);
		}
		if (sessionData.thirdPartySoft != null) {
			ThirdPartySoftGroups = CreateGroups(sessionData.thirdPartySoft);
		}
		if (sessionData.accCoarseningConfig != null) {
			// The coarsening config is converted with Constants.DatePeriodIds.
			AccCoarseningConfig = TransportConverter.Create(sessionData.accCoarseningConfig, Constants.DatePeriodIds);
		}
		if (sessionData.playerAttributeGroups != null) {
			GroupPlayerAttributes = sessionData.playerAttributeGroups.Select(group => new GroupPlayerAttributes(group, Constants))
													.ToList();
		}
		if (sessionData.currencies != null) {
			// Each entry's Create result is keyed by its Code. CurrencyCodes and CurrencyNames are
			// derived from this dictionary.
			Currencies = sessionData.currencies.Select(currency => currency.Create())
												.ToDictionary(currency => currency.Code);
		}
		if(sessionData.sessionStatisticsFilterGroups != null) {
			// Maps each group name to its entries converted from name and percents. A repeated
			// group name throws from ToDictionary.
			SessionStatisticsFilterGroups = sessionData.sessionStatisticsFilterGroups
														.ToDictionary(
															group => group.name,
															group => group.entries.Select(entry => new SessionStatisticsFilterGroupEntry(entry.name, entry.percents))
																			.ToList()
														);
		}
	}

	/// <summary>
	/// Filters and then converts. For example, three received groups with 2, 0 and 5 entry ids
	/// produce a collection of two groups, in their received order.
	/// </summary>
	private static IReadOnlyCollection<DictionaryEntryGroup> CreateGroups(TDictionaryEntryGroup[] tGroups)
		=> tGroups
			.Where(dictionaryEntryGroup => dictionaryEntryGroup.entryIds.Any())
			.Select(dictionaryEntryGroup => DictionaryEntryGroupTransportConverter.Create(dictionaryEntryGroup))
			.ToList();

	public BLUserAccessRuleEditorConfig AccessRuleEditorConfig { get; }
	public BLPermissionStructureNode AgentPermissionStructure { get; }
	public BLConstants Constants { get; }
	public IReadOnlyDictionary<BLBaseGUID, BLCountryDictionaryEntry> Countries { get; }
	public ServerDictionariesContainer ServerDictionariesContainer { get; }
	public IDictionary<BLBaseGUID, BLEmailTemplateType> EmailTemplateTypes { get; }
	public BLFacesConfig FaceConfig { get; }
	/// <summary>
	/// Forwards to FaceConfig on each access, so it reflects whatever that object holds.
	/// </summary>
	public IDictionary<string, BLFace> FacesDictionary => FaceConfig.FacesDictionary;
	public BLGamesConfig GamesConfig { get; }
	public IReadOnlyList<BLNewsTextParameter> NewsParameters { get; }
	public NewsTypesConfig NewsTypesConfig { get; }
	public BLOptions Options { get; }
	public IDictionary<string, BLCurrencyRateRetriver> RateRetrivers { get; }
	public IDictionary<string, BLWeightTable> WeightTables { get; }
	public BLPrepaidCardsConfig PrepaidCardsConfig { get; }
	public BLTransactionHistoryFilterItems AgentTransactionHistoryFilter { get; }
	public BLTransactionHistoryFilterItems PlayerTransactionHistoryFilter { get; }
	public BLRemoteSystemActivitiesConfig RemoteSystemActivitiesConfig { get; }
	public BLRemoteSystemsConfig RemoteSystemsConfig { get; }
	/// <summary>
	/// Throws KeyNotFoundException, not TorsatraException, when Options.DefaultWalletId is not
	/// among the received wallet types.
	/// </summary>
	public BLWalletType DefaultWalletType {
		get {
			return walletTypesDictionary[Options.DefaultWalletId];
		}
	}
	public ServerFormatProvider ServerFormatProvider { get; }

	public string DefaultWalletCurrencyCode {
		get {
			// Resolves DefaultWalletType first, so a default wallet id that is not among the
			// received wallet types throws before ServerFormatProvider is reached.
			return GetWalletCurrencyCode(DefaultWalletType.Guid);
		}
	}

	public BLPlayerGroupRuleEditorConfig PlayerGroupRuleEditorConfigForExclusions { get; }
	public BLPlayerGroupRuleEditorConfig PlayerGroupRuleEditorConfigForInclusions { get; }
	public IDictionary<BLBaseGUID, BLPaymentSystem> PaymentSystems { get; }
	public IReadOnlyList<BLIdentifiableValuesGroup> ActivePlayersListColumnsConfig { get; }
	public IReadOnlyList<BLIdentifiableValuesGroup> TopPlayersColumnsConfig { get; }
	public IDictionary<BLBaseGUID, BLAuditLogOperationType> AuditLogOperationTypes { get; }
	public IDictionary<BLBaseGUID, BLSessionClientType> SessionClientTypes { get; }
	public IReadOnlyList<BLIdentifiableValuesGroup> EmailTemplateTypesFilterConfig { get; }
	public IReadOnlyList<Language> Languages { get; }
	/// <summary>
	/// Builds a new dictionary on every read, so callers in a loop should keep the result. Throws
	/// if Languages was not received or two languages share a Code.
	/// </summary>
	public IReadOnlyDictionary<LanguageCode, string> LanguageNames => Languages.ToDictionary(language => language.Code, language => language.Name);
	public IReadOnlyCollection<ContestTypeGroup> ContestTypeGroups { get; }
	public IReadOnlyCollection<string> TimeZoneIds { get; }
	public IReadOnlyCollection<DictionaryEntryGroup> PokerTableAttributeGroups { get; }
	public IReadOnlyCollection<DictionaryEntryGroup> TournamentAttributeGroups { get; }
	public IReadOnlyCollection<DictionaryEntryGroup> ThirdPartySoftGroups { get; }
	public AccCoarseningConfig AccCoarseningConfig { get; }
	public IReadOnlyCollection<GroupPlayerAttributes> GroupPlayerAttributes { get; }

	public IReadOnlyDictionary<CurrencyCode, Currency> Currencies { get; }
	/// <summary>
	/// Also rebuilt on each access. The order follows the Currencies key enumeration.
	/// </summary>
	public IReadOnlyList<CurrencyCode> CurrencyCodes => Currencies.Keys.ToList();
	/// <summary>
	/// Uses the same Code key as Currencies, so the keys of the two dictionaries match one to one.
	/// </summary>
	public IReadOnlyDictionary<CurrencyCode, string> CurrencyNames => Currencies.Values.ToDictionary(currency => currency.Code, currency => currency.Name);

	/// <summary>
	/// An unknown game name throws TorsatraException rather than returning null. A null name throws
	/// ArgumentNullException from ContainsKey.
	/// </summary>
	public BLGameParametersWizardConfig GetCasinoGameWizardConfigs(string gameName) {
		// Checks the key before indexing so that an unknown name throws TorsatraException instead
		// of KeyNotFoundException.
		if (casinoGameWizardConfigsDictionary.ContainsKey(gameName)) {
			return casinoGameWizardConfigsDictionary[gameName];
		}
		throw new TorsatraException("Unknown game: " + gameName);
	}
	/// <summary>
	/// Validates every requested id before returning anything. With ids A, X where X is unknown, it
	/// throws on X and returns nothing. With A, A, B, both ids pass, and the result holds A and B
	/// once each because it is filtered from walletTypesDictionary.
	/// </summary>
	public IDictionary<BLBaseGUID, BLWalletType> GetWalletTypes(IReadOnlyList<BLBaseGUID> walletIds) {
		List<BLBaseGUID> walletTypes = new List<BLBaseGUID>();
		foreach (BLBaseGUID walletId in walletIds) {
			if (walletTypesDictionary.ContainsKey(walletId)) {
				walletTypes.Add(walletId);
			} else {
				throw new TorsatraException("Unknown wallet type: " + walletId);
			}
		}
		// List.Contains makes this filter scale with the number of requested ids times the number
		// of wallet types.
		return walletTypesDictionary.Where(pair => walletTypes.Contains(pair.Key))
									.ToDictionary(pair => pair.Key, pair => pair.Value);
	}
	public IDictionary<BLBaseGUID, BLWalletType> GetWalletTypes(WalletAttribute walletAttribute) {
		// Keeps each wallet whose attribute HasFlag reports as including the argument, so a wallet
		// carrying several attributes can match one of them.
		return walletTypesDictionary.Values.Where(walletType => walletType.WalletAttribute.HasFlag(walletAttribute))
									.ToDictionary(walletType => walletType.Guid);
	}

	/// <summary>
	/// Unlike the single-attribute overload, this matches by membership: a wallet is kept when its
	/// exact WalletAttribute value is contained in the given collection.
	/// </summary>
	public IDictionary<BLBaseGUID, BLWalletType> GetWalletTypes(WalletAttributes walletAttributes) {
		Dictionary<BLBaseGUID, BLWalletType> walletTypes = new Dictionary<BLBaseGUID, BLWalletType>();
		foreach (BLWalletType walletType in walletTypesDictionary.Values) {
			if (walletAttributes.Contains(walletType.WalletAttribute) && !walletTypes.ContainsKey(walletType.Guid)) {
				walletTypes.Add(walletType.Guid, walletType);
			}
		}
		return walletTypes;
	}

	/// <summary>
	/// Same filter as GetWalletTypes(WalletAttribute), projected to id-to-name pairs.
	/// </summary>
	public IReadOnlyDictionary<BLBaseGUID, string> GetWalletNames(WalletAttribute walletAttribute)
		=> GetWalletTypes(walletAttribute).ToDictionary(pair => pair.Key, pair => pair.Value.Name);

	/// <summary>
	/// Same filter as GetWalletTypes(WalletAttributes), projected to id-to-name pairs.
	/// </summary>
	public IReadOnlyDictionary<BLBaseGUID, string> GetWalletNames(WalletAttributes walletAttribute)
		=> GetWalletTypes(walletAttribute).ToDictionary(pair => pair.Key, pair => pair.Value.Name);

	/// <summary>
	/// Throws TorsatraException for an unknown id, consistent with GetWalletTypes.
	/// </summary>
	public BLWalletType GetWalletType(BLBaseGUID id) {
		if (!walletTypesDictionary.ContainsKey(id)) {
			throw new TorsatraException($"Unknown wallet type: {id}");
		}
		return walletTypesDictionary[id];
	}

	public string GetWalletCurrencyCode(BLBaseGUID walletId) {
		// Delegates to ServerFormatProvider, which was built from the raw wallet and currency
		// formats, and does not check walletTypesDictionary.
		return ServerFormatProvider.GetWalletCurrencyCode(walletId);
	}

	public string GetPocketWalletCurrencyCode(PocketType? pocketId, BLBaseGUID walletId) {
		// The nullable pocket id is passed through unchanged, and ServerFormatProvider decides how
		// a null pocket is resolved.
		return ServerFormatProvider.GetPocketWalletCurrencyCode(pocketId, walletId);
	}

	/// <summary>
	/// Private so that callers reach wizard configs only through GetCasinoGameWizardConfigs and its
	/// unknown-name exception.
	/// </summary>
	private readonly IDictionary<string, BLGameParametersWizardConfig> casinoGameWizardConfigsDictionary;
	/// <summary>
	/// Null when no wallet types were received. Otherwise it holds one entry per wallet Guid and is
	/// read by all wallet lookups in this class.
	/// </summary>
	private readonly IDictionary<BLBaseGUID, BLWalletType> walletTypesDictionary;
	public IReadOnlyDictionary<BLBaseGUID, BLHandHistoryActionTypeConfig> HistoryActionTypes { get; }
	public IReadOnlyCollection<DictionaryEntryGroup> PlayerHandAttributeGroups { get; }
	public IReadOnlyDictionary<BLBaseGUID, QuickSeatCategoryConfig> QuickSeatCategories { get; }
	/// <summary>
	/// The lists inside are mutable List instances, although the outer dictionary is exposed as
	/// read-only.
	/// </summary>
	public IReadOnlyDictionary<string, List<SessionStatisticsFilterGroupEntry>> SessionStatisticsFilterGroups { get; }
}
}
