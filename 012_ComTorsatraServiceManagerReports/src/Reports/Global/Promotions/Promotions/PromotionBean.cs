/*
 * Holds one promotion edit session as plain settable properties with no logic of their own.
 * PromotionForm reads Promotion, IsMonthRecurrence and PromotionDeferredPayment directly, and
 * hands the whole bean to each limit converter through SetBean. The caller therefore has to fill
 * the bean before the form is built.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.Currencies;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Currencies;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.User;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Promotions
{
	/// <summary>
	/// Shared state of the promotion editor: the edited promotion and the dictionaries and services
	/// its limit editors offer.
	/// </summary>
	internal class PromotionBean
	{
		/// <summary>
		/// The promotion being edited. The form writes its edits into this object before calling
		/// its Save delegate.
		/// </summary>
		public BLPromotion Promotion { get; set; }
		public BonusSettingsData BonusSettingsData { get; set; }
		public CurrenciesBean CurrenciesBean { get; set; }
		public IDictionary<CurrencyCode, string> CurrencyCodes { get; set; }
		public IReadOnlyDictionary<string, IReadOnlyList<string>> FacesByDomains { get; set; }
		public FindMultiUsersService FindUsersService { get; set; }
		public FindMultiUsersService FindReferrersService { get; set; }
		public IDictionary<BLBaseGUID, string> PaymentSystems { get; set; }
		public IDictionary<BLBaseGUID, string> PlayerGroups { get; set; }
		public IDictionary<BLBaseGUID, string> Sexes { get; set; }
		public IDictionary<BLBaseGUID, string> TrustedTypes { get; set; }
		/// <summary>
		/// Given to the bonus payment dialog together with IsMonthRecurrence and the promotion's
		/// own deferred payment values.
		/// </summary>
		public BLPromotionDeferredPayment PromotionDeferredPayment { get; set; }
		public bool IsMonthRecurrence { get; set; }
	}
}
