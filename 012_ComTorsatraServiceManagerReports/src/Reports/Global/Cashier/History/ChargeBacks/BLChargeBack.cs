/*
 * Builds one chargebacks report row from a TChargeback. The constructor converts each transport
 * field to a display type, and the attributes on the properties give each column its caption,
 * format, feature gate or link button. Face and short ID are read from the stored user each time
 * rather than copied. GetOrderProperties fixes the column order by property name, including
 * PaymentSystemType from the base class.
 */
using System;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.BonusReward;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.ChargeBacks
{
	/// <summary>
	/// One row of the chargebacks report, built from a TChargeback: a deposit charged back from the
	/// user.
	/// </summary>
	[ClassVersion("1.0")]
	internal class BLChargeBack : BLPaymentOperation
	{
		/// <summary>
		/// The user is kept so that UserFace and ShortId read it on access. It is dereferenced with
		/// no null check here and in those two properties, so a chargeback needs a user.
		/// </summary>
		private readonly BLUser user;

		protected BLChargeBack()
		{
		}

		/// <summary>
		/// The base gets the payment system type and payment means id from the chargeback, and null
		/// for its third and sixth arguments.
		/// </summary>
		protected BLChargeBack(TChargeback chargeback, IServer server)
			: base(chargeback, server, null, chargeback.paymentSystemType, chargeback.paymentMeansGuid, null)
		{
			user = TLConverter.GetUser(chargeback.user, server);
			PlayerLogin = new UserExplorerLink(user, true);
			UserType = TLConverter.GetTypesSelector<BLBaseGUID>("DYID_USER_TYPE", server, user.UserType, true);
			// The initiator is optional. When GetUser gives null, InitiatorLogin stays null.
			BLUser initiator = TLConverter.GetUser(chargeback.initiator, server);
			if (initiator != null)
			{
				InitiatorLogin = new UserExplorerLink(initiator, true);
			}
			StartDate = TLConverterBase.GetDateTime(chargeback.startDate);
			FinishDate = TLConverterBase.GetDateTime(chargeback.finishDate);
			// Charged values are wallet Money read from the transport. The order values below are
			// CurrencyMoney built directly from the order fields.
			ChargedAmount = TLConverter.GetMoney(chargeback.chargedAmount);
			ChargedPlayerFee = TLConverter.GetMoney(chargeback.chargedPlayerFee);
			OrderAmount = new CurrencyMoney(chargeback.orderAmount);
			OrderPlayerFee = new CurrencyMoney(chargeback.orderPlayerFee);
			PaymentMeansNumber = chargeback.paymentMeansNumber;
			InternalId = TLConverterBase.GetBaseGUID(chargeback.internalId);
			DepositId = TLConverterBase.GetBaseGUID(chargeback.depositId);
			DepositStartDate = TLConverterBase.GetDateTime(chargeback.depositStartDate);
			DepositFinishDate = TLConverterBase.GetDateTime(chargeback.depositFinishDate);
			Bonuses = BonusRewardTransportConverter.GetBonusRewardSummableValues(chargeback.bonuses, server);
		}

		[CommonCategory]
		[DisplayText("Face")]
		[Feature(new FeatureKeys[] { FeatureKeys.FACES_ADMINS })]
		public string UserFace => user.Face;

		[CommonCategory]
		[DisplayText("Start date")]
		[DisplayFormatString("G")]
		public DateTime StartDate { get; }

		[CommonCategory]
		[DisplayText("Finish date")]
		[DisplayFormatString("G")]
		public DateTime FinishDate { get; }

		[CommonCategory]
		[DisplayText("User type")]
		[Feature(new FeatureKeys[] { FeatureKeys.AGENTS })]
		public TypesSelector UserType { get; }

		[CommonCategory]
		[DisplayText("User")]
		[ShowLinkButton]
		public UserExplorerLink PlayerLogin { get; }

		[CommonCategory]
		[DisplayText("Short ID")]
		[Feature(new FeatureKeys[] { FeatureKeys.SHORT_ID })]
		public ShortId ShortId => user.ShortId;

		[CommonCategory]
		[DisplayText("Charged amount")]
		public Money ChargedAmount { get; }

		[CommonCategory]
		[DisplayText("Charged player fee")]
		[Feature(new FeatureKeys[] { FeatureKeys.TRANSACTION_FEES_FROM_USERS })]
		public Money ChargedPlayerFee { get; }

		[CommonCategory]
		[DisplayText("Order amount")]
		public CurrencyMoney OrderAmount { get; }

		[CommonCategory]
		[DisplayText("Order player fee")]
		[Feature(new FeatureKeys[] { FeatureKeys.TRANSACTION_FEES_FROM_USERS })]
		public CurrencyMoney OrderPlayerFee { get; }

		[CommonCategory]
		[DisplayText("Payment means number")]
		public string PaymentMeansNumber { get; }

		[CommonCategory]
		[DisplayText("Internal ID")]
		public BLBaseGUID InternalId { get; }

		/// <summary>
		/// DepositId has no display attributes and is not in the column order. The visible column
		/// is DepositIdLink, which returns the same value with its own link button key.
		/// </summary>
		public BLBaseGUID DepositId { get; }

		[CommonCategory]
		[DisplayText("Deposit ID")]
		[ShowLinkButton("CHARGE_BACK_DEPOSIT_ID_LINK")]
		public BLBaseGUID DepositIdLink => DepositId;

		[CommonCategory]
		[DisplayText("Deposit start date")]
		[DisplayFormatString("G")]
		public DateTime DepositStartDate { get; }

		[CommonCategory]
		[DisplayText("Deposit finish date")]
		[DisplayFormatString("G")]
		public DateTime DepositFinishDate { get; }

		[CommonCategory]
		[DisplayText("Initiator")]
		[ShowLinkButton(false)]
		public UserExplorerLink InitiatorLogin { get; }

		[CommonCategory]
		[DisplayText("Bonuses")]
		[ShowLinkButton("CHARGEBACK_LINK")]
		public SummableValues<BLBonusReward> Bonuses { get; }

		public override string GetCaption()
		{
			return "Chargeback";
		}

		public override string DefaultExplorer => "PlayerLogin";

		/// <summary>
		/// Columns are named by string, so renaming a property needs this list to be updated by
		/// hand. PaymentSystemType is the only name here that is not declared in this class.
		/// </summary>
		public override string[] GetOrderProperties()
		{
			return new string[]
			{
				"UserFace", "StartDate", "FinishDate", "UserType", "PlayerLogin", "ShortId", "ChargedAmount", "ChargedPlayerFee", "OrderAmount", "OrderPlayerFee",
				"PaymentSystemType", "PaymentMeansNumber", "InternalId", "DepositStartDate", "DepositFinishDate", "DepositIdLink", "InitiatorLogin", "Bonuses"
			};
		}
	}
}
