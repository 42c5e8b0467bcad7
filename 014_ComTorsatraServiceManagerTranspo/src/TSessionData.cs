using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
	//The object containing common information about the session.
	public class TSessionData : TBaseTransportObject
	{
		/// <remarks>Gets or sets the customizable account coarsening settings.</remarks>
		/// <returns>Available in release version since 4.6.</returns>
		public TAccCoarseningConfig accCoarseningConfig;
		// Available in release version since 5.1
		public TUserAccessRuleEditorConfig accessRuleEditorConfig;

		/// <remarks>Gets or sets the active players list columns config.</remarks>
		/// <returns>Available in release version since 4.1.</returns>
		public TIdentifiableValuesGroup[] activePlayersListColumnsConfig;

		/// <remarks>Gets or sets the agent permission structure.</remarks>
		/// <returns>The agen permission structure.</returns>
		public TPermissionStructureNode agentPermissionStructure;

		/// <remarks>Gets or sets the list of required filter blocks processed by Agent.Transport.ReportsService.GetTransactionsHistoryAsync.</remarks>
		/// <returns>The list of filter blocks.</returns>
		public TTransactionHistoryFilterItems agentTransactionHistoryFilter;

		/// <remarks>Gets or sets settings of the audit log operations.</remarks>
		/// <returns>Determination settings object presented in <c>TAuditLogOperationType</c>.</returns>
		public TAuditLogOperationType[] auditLogOperationTypes;

		/// <remarks>Gets or sets configs of mathing wizards used for the managing of games.</remarks>
		/// <returns>Array of wizard configs.</returns>
		public TGameParametersWizardConfig[] casinoGameWizardConfigs;

		/// <remarks>Gets or sets the server constant configurations.</remarks>
		/// <returns>The server default constant configurations.</returns>
		public TConstants constants;

		/// <remarks><para>Gets or sets the contest types.</para>Available in release version since 4.5.</remarks>
		/// <returns>The contest types.</returns>
		public TContestType[] contestTypes;

		/// <remarks>Gets or sets the countries ordered by priority.</remarks>
		/// <returns>Countries.</returns>
		public TCountryDictionaryEntry[] countries;

		/// <remarks>Gets or sets the supported currencies.</remarks>
		/// <returns>The supported currencies list.</returns>
		public TCurrency[] currencies;

		/// <remarks>Gets or sets the currency formats.</remarks>
		/// <returns>The currency formats.</returns>
		public TCurrencyFormat[] currencyFormats;

		/// <remarks><para>Gets or sets the custom field settings.</para>Available in release version since 5.0.</remarks>
		/// <returns>The custom field settings.</returns>
		public TCustomFieldFaceSettings[] customFieldSettings;

		/// <remarks>Gets or sets the server dictionaries.</remarks>
		/// <returns>Available in release version since 4.2.</returns>
		public TServerDictionaryRecord[] dictionaries;

		/// <remarks><para>Gets or sets the email template types.</para>Available in release version since 4.5.</remarks>
		/// <returns>The email template types.</returns>
		public TEmailTemplateType[] emailTemplateTypes;

		/// <remarks>Gets or sets the email templates types filter config.</remarks>
		/// <returns>Available in release version since 5.2.</returns>
		public TIdentifiableValuesGroup[] emailTemplateTypesFilterConfig;

		//Gets or sets the faces list.
		///<returns>The faces list.</returns>
		public TFace[] faces;

		/// <remarks>Gets or sets settings of the casino game categories.</remarks>
		/// <returns>Determination settings object presented in <c>TGamesConfig</c>.</returns>
		public TGamesConfig gameConfig;

		/// <remarks>Gets or sets the collection of available hand history actions and their twisting rates.</remarks>
		/// <returns>Available in release version since 5.2.</returns>
		public THandHistoryActionTypeConfig[] historyActionTypes;

		/// <remarks>Gets or sets the language list.</remarks>
		/// <returns>The available languages.</returns>
		public TLanguage[] languages;

		/// <remarks><para>Gets or sets the news text parameters.</para>Available in release version since 4.5.</remarks>
		/// <returns>The news text parameters.</returns>
		public TNewsTextParameter[] newsParameters;

		/// <remarks>Gets or sets parameters applied to view content.</remarks>
		/// <returns>Determination object presented in <c>TNewsTypesConfig</c>.</returns>
		public TNewsTypesConfig newsTypesConfig;

		/// <remarks>Gets or sets the server options.</remarks>
		/// <returns>The server options.</returns>
		public TOptions options;

		/// <remarks>Gets or sets the list of available payment systems.</remarks>
		/// <returns>The list of available payment systems.</returns>
		public TPaymentSystem[] paymentSystems;

		/// <remarks>Gets or sets the player attribute groups.</remarks>
		/// <returns>Attribute groups.</returns>
		public TPlayerAttributeGroup[] playerAttributeGroups;

		/// <remarks>Gets or sets the player group rule editor configs.</remarks>
		///<returns>Available in release version since 4.5.</returns>
		public TPlayerGroupRuleEditorConfig playerGroupRuleEditorConfigForExclusions;

		/// <remarks>Gets or sets the player group rule editor configs.</remarks>
		///<returns>Available in release version since 4.4.</returns>
		public TPlayerGroupRuleEditorConfig playerGroupRuleEditorConfigForInclusions;

		/// <remarks>Gets or sets the player hand attribute groups.</remarks>
		/// <returns>Player hand attribute groups.</returns>
		public TDictionaryEntryGroup[] playerHandAttributeGroups;

		/// <remarks>Gets or sets the player permission structure.</remarks>
		/// <returns>The player permission structure.</returns>
		public TPermissionStructureNode playerPermissionStructure;

		/// <remarks>Gets or sets the list of required filter blocks processed by Agent.Transport.ReportsService.GetTransactionsHistoryAsync.</remarks>
		/// <returns>The list of filter blocks.</returns>
		public TTransactionHistoryFilterItems playerTransactionHistoryFilter;

		/// <remarks>Gets or sets the poker table attribute groups.</remarks>
		/// <returns>Available in release version since 5.1.3.</returns>
		public TDictionaryEntryGroup[] pokerTableAttributeGroups;

		/// <remarks>Gets or sets the prepaid cards config.</remarks>
		/// <returns>Available in release version since 5.0.</returns>
		public TPrepaidCardsConfig prepaidCardsConfig;

		/// <remarks>Gets or sets the quick seat categories.</remarks>
		/// <returns>Available in release version since 5.1.</returns>
		public TQuickSeatCategoryConfig[] quickSeatCategories;

		/// <remarks>Gets or sets the supported rateRetrivers.</remarks>
		/// <returns>The supported rateRetrivers.</returns>
		public TCurrencyRateRetriver[] rateRetrivers;

		/// <remarks>Gets or sets the list of remote system activities.</remarks>
		/// <returns>Available in release version since 5.1.</returns>
		public TRemoteSystemActivity[] remoteSystemActivities;

		/// <remarks>Gets or sets the list of remote systems.</remarks>
		/// <returns>Available in release version since 5.1.</returns>
		public TRemoteSystemItem[] remoteSystems;

		//Gets or sets the session client types.
		///<returns>The session client types.</returns>
		public TSessionClientType[] sessionClientTypes;

		//Gets or sets the session statistics filters.
		///<returns>The session statistics filters.</returns>
		public TSessionStatisticsFilterGroup[] sessionStatisticsFilterGroups;

		/// <remarks>Gets or sets the third party soft.</remarks>
		/// <returns>Third party soft entries.</returns>
		public TDictionaryEntryGroup[] thirdPartySoft;

		/// <remarks>Gets or sets the time zones.</remarks>
		/// <returns>The time zones.</returns>
		public TTimezone[] timezones;

		/// <remarks>Gets or sets the top players columns config.</remarks>
		/// <returns>Available in release version since 5.1.</returns>
		public TIdentifiableValuesGroup[] topPlayersColumnsConfig;

		/// <remarks>Gets or sets the tournament attribute groups.</remarks>
		/// <returns>Tournament attribute groups.</returns>
		public TDictionaryEntryGroup[] tournamentAttributeGroups;

		/// <remarks>Gets or sets the wallet formats.</remarks>
		/// <returns>The wallet formats.</returns>
		public TWalletFormat[] walletFormats;

		/// <remarks><para>Gets or sets the wallet types.</para>Available in release version since 4.6</remarks>
		/// <returns>The wallet types.</returns>
		public TWalletType[] walletTypes;

		/// <remarks>Gets or sets the weight tables.</remarks>
		/// <returns>Available in release version since 5.2.</returns>
		public TWeightTable[] weightTables;
	}
}
