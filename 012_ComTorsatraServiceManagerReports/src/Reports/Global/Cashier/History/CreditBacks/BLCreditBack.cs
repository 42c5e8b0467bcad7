/*
 * A read-only row of the withdrawal history report, built from a transport TWithdrawal. The
 * transport constructor hands the external ID, payment system type, payment means GUID and status
 * to the base class. It converts the remaining fields through TLConverter and TLConverterBase.
 * Attributes on each property give its caption, feature gate and link button. GetOrderProperties
 * fixes the order in which the properties are shown.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.PlayerAttributes;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.CreditBacks
{
	[ClassVersion("1.23")]
	internal class BLCreditBack : BLPaymentOperation, IInternalId, INewContextObject
	{
		/// <summary>
		/// Assigned only by the transport constructor. UserFace, ShortId and ContextId all read
		/// through it.
		/// </summary>
		private readonly BLUser user;

		[CommonCategory]
		[DisplayText("Withdraw amount")]
		public Com.Torsatra.ServiceManager.Reports.Common.Money WithdrawAmount { get; }

		[CommonCategory]
		[DisplayText("Withdraw player fee")]
		[Feature(new FeatureKeys[] { FeatureKeys.TRANSACTION_FEES_FROM_USERS })]
		public Com.Torsatra.ServiceManager.Reports.Common.Money WithdrawPlayerFee { get; }

		[CommonCategory]
		[DisplayText("Withdrawal details")]
		public string WithdrawalDetails { get; }

		[CommonCategory]
		[DisplayText("System comment")]
		public string Comment { get; }

		[CommonCategory]
		[DisplayText("Finish date")]
		[DisplayFormatString("G")]
		public DateTime FinishDate { get; }

		[CommonCategory]
		[DisplayText("Initiator")]
		[ShowLinkButton(false)]
		public UserExplorerLink InitiatorLogin { get; }

		/// <summary>
		/// Shows the same value as InternalId under the same caption, but with the INTERNAL_ID_LINK
		/// button. GetOrderProperties lists this link variant, not the plain property.
		/// </summary>
		[CommonCategory]
		[DisplayText("Internal ID")]
		[ShowLinkButton("INTERNAL_ID_LINK")]
		public BLBaseGUID InternalIdLink => InternalId;

		[CommonCategory]
		[DisplayText("Internal ID")]
		public BLBaseGUID InternalId { get; }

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
		[DisplayText("Start date")]
		[DisplayFormatString("G")]
		public DateTime StartDate { get; }

		[CommonCategory]
		[DisplayText("Face")]
		[Feature(new FeatureKeys[] { FeatureKeys.FACES_ADMINS })]
		public string UserFace => user.Face;

		[CommonCategory]
		[DisplayText("User type")]
		[Feature(new FeatureKeys[] { FeatureKeys.AGENTS })]
		public TypesSelector UserType { get; }

		[CommonCategory]
		[DisplayText("Cashout ID")]
		public BLBaseGUID CashoutId { get; }

		/// <summary>
		/// The link counterpart of CashoutId, as with InternalIdLink. It is the one named in
		/// GetOrderProperties.
		/// </summary>
		[CommonCategory]
		[DisplayText("Cashout ID")]
		[ShowLinkButton("CASHOUT_ID_LINK")]
		public BLBaseGUID CashoutIdLink => CashoutId;

		[CommonCategory]
		[DisplayText("User")]
		[ShowLinkButton]
		public UserExplorerLink UserLogin { get; }

		/// <summary>
		/// The plain text of UserLogin. The transport constructor always assigns UserLogin.
		/// </summary>
		[CommonCategory]
		[DisplayText("Player")]
		public string PlayerAccount => UserLogin.ToString();

		[CommonCategory]
		[DisplayText("Short ID")]
		[Feature(new FeatureKeys[] { FeatureKeys.SHORT_ID })]
		public ShortId ShortId => user.ShortId;

		[CommonCategory]
		[DisplayText("Comment to user")]
		[MemoString]
		public string CommentToUser { get; }

		[CommonCategory]
		[DisplayText("Player attributes")]
		public IReadOnlyList<PlayerAttribute> PlayerAttributes { get; }

		/// <summary>
		/// The user's GUID serves as the context of this row.
		/// </summary>
		public BLGUID ContextId => user.Guid;

		protected BLCreditBack()
		{
		}

		/// <summary>
		/// The remaining withdrawal fields are converted below. The order matters only for user: it
		/// must be set before UserLogin and UserType read it.
		/// </summary>
		protected BLCreditBack(TWithdrawal withdrawal, IServer server)
			: base(withdrawal, server, withdrawal.externalId, withdrawal.paymentSystemType, withdrawal.paymentMeansGuid, withdrawal.status)
		{
			user = TLConverter.GetUser(withdrawal.user, server);
			// Attributes are read from the transport user, not from the converted BLUser.
			PlayerAttributes = GetPlayerAtributes(withdrawal.user, server);
			StartDate = TLConverterBase.GetDateTime(withdrawal.startDate);
			PaymentMeansNumber = withdrawal.paymentMeansNumber;
			OrderAmount = new CurrencyMoney(withdrawal.orderAmount);
			Comment = withdrawal.comment;
			CommentToUser = withdrawal.commentToUser;
			// Both charged amounts are converted with allowNull: false, unlike the order amounts,
			// which are wrapped directly in CurrencyMoney.
			WithdrawAmount = TLConverter.GetMoney(withdrawal.chargedAmount, allowNull: false);
			WithdrawPlayerFee = TLConverter.GetMoney(withdrawal.chargedPlayerFee, allowNull: false);
			BLUser initiator = TLConverter.GetUser(withdrawal.initiator, server);
			// An initiator that converts to null leaves InitiatorLogin unset, so the Initiator
			// cell stays empty.
			if (initiator != null)
			{
				InitiatorLogin = new UserExplorerLink(initiator, true);
			}
			BLBaseGUID userTypeId = user.UserType;
			UserLogin = new UserExplorerLink(user, true);
			// The user's type GUID is resolved into a selector over the DYID_USER_TYPE dictionary.
			UserType = TLConverter.GetTypesSelector<BLBaseGUID>("DYID_USER_TYPE", server, userTypeId, true);
			FinishDate = TLConverterBase.GetDateTime(withdrawal.finishDate);
			OrderPlayerFee = new CurrencyMoney(withdrawal.orderPlayerFee);
			CashoutId = TLConverterBase.GetBaseGUID(withdrawal.cashoutId);
			InternalId = TLConverterBase.GetBaseGUID(withdrawal.internalId);
			WithdrawalDetails = withdrawal.withdrawalDetails;
		}

		public override string GetCaption()
		{
			return "Withdrawal";
		}

		/// <summary>
		/// Names the UserLogin property as the row's default explorer target.
		/// </summary>
		public override string DefaultExplorer => "UserLogin";

		/// <summary>
		/// 21 property names in display order. Each entry spells a property name, so renaming a
		/// property means editing this list too.
		/// </summary>
		public override string[] GetOrderProperties()
		{
			return new string[21]
			{
				"UserFace", "StartDate", "FinishDate", "UserType", "UserLogin", "ShortId", "Status", "PlayerAttributes", "WithdrawAmount", "WithdrawPlayerFee",
				"OrderAmount", "OrderPlayerFee", "PaymentSystemType", "PaymentMeansNumber", "CashoutIdLink", "InternalIdLink", "ExternalId1", "WithdrawalDetails", "CommentToUser", "Comment",
				"InitiatorLogin"
			};
		}
	}
}
