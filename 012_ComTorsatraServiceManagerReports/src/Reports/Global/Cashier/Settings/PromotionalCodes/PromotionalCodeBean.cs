/*
 * Mutable state shared between the promo code action logic and its view model. The action logic
 * fills it with the code being edited, the operation mode, feature flags, server dictionaries,
 * constants and the data it loads. The view model then reads it.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Common.Languages;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Currencies;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.User;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Rules;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.PromotionalCodes
{
	internal class PromotionalCodeBean
	{
		/// <summary>
		/// Public delegate field that the action logic sets to its handler. Calling it with the
		/// chosen usage types refreshes the bonus types the bonus service offers.
		/// </summary>
		public Action<IReadOnlyList<PromoUsageType>> UsageTypesChanged;

		public BonusSettingsBean BonusSettingsBean { get; set; }
		/// <summary>
		/// Decides the reopen-after-save wiring in the action logic. ViewChanges sets it to View
		/// before reopening.
		/// </summary>
		public OperationType OperationType { get; set; }
		/// <summary>
		/// This is replaced when an existing code is loaded. For a clone, it holds a copy whose
		/// GUID is cleared.
		/// </summary>
		public BLPromoCode PromoCode { get; set; }
		public IDictionary<BLBaseGUID, string> TransactionPromoCodeStatusesDictionary { get; set; }
		/// <summary>
		/// Set only when the deposits feature is enabled, otherwise null. The same holds for
		/// CurrenciesBean.
		/// </summary>
		public IDictionary<BLBaseGUID, string> PaymentSystems { get; set; }
		public IReadOnlyDictionary<BLBaseGUID, string> PeriodUnitTypeNames { get; set; }
		public BLTransactionPromoCodeType TransactionPromoCodeType { get; set; }
		public BLTransactionPromoCodeStatus TransactionPromoCodeStatus { get; set; }
		public BLUserTypes UserTypes { get; set; }
		public bool ReferringEnabled { get; set; }
		public bool DepositsFeatureEnabled { get; set; }
		public bool NewUserPromoUsageEnabled { get;  set; }
		public CurrenciesBean CurrenciesBean { get; set; }
		public IReadOnlyDictionary<string, IReadOnlyList<string>> FacesByDomains { get; set; }
		/// <summary>
		/// Stays null if loading the access rules failed. The same applies to BonusSettingsData.
		/// </summary>
		public IReadOnlyList<BLAccessRuleItem> PlayerFilterItems { get; set; }
		public BonusSettingsData BonusSettingsData { get; set; }
		public WebDocPageUrl WebDocPageUrl { get; set; }
		public IReadOnlyList<Language> Languages { get; set; }
		public LanguageCode DefaultLanguageCode { get; set; }
	}
}
