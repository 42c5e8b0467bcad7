/*
 * Represents one row of the transaction history report, built once from a TTransaction received
 * from the server. The protected constructor passes the common payment values (external ID,
 * payment system type, payment means GUID and status) to BLPaymentOperation. It converts the rest
 * into read-only, display-tagged properties. Several properties are derived from others set
 * earlier in the constructor, so the order of assignments there matters. GetCaption,
 * DefaultExplorer and GetOrderProperties return fixed strings for the caption, the default
 * explorer property and the property order.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.PlayerAttributes;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.PlayerAttributes.Filters;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.Transactions
{
	[ClassVersion("1.21")]
	internal class BLTransaction : BLPaymentOperation
	{
		#region Properties

		[CommonCategory]
		[DisplayText("Order amount")]
		public CurrencyMoney OrderAmount { get; }

		[CommonCategory]
		[DisplayText("Date")]
		[DisplayFormatString("G")]
		public DateTime Date { get; }
        
		[CommonCategory]
		[DisplayText("Elapsed time")]
		public TimeSpan ElapsedTime { get; }
        
		[CommonCategory]
		[DisplayText("External ID 2")]
		public string ExternalId2 { get; }
        
		[CommonCategory]
		[DisplayText("Operation")]
		public TypesSelector OperationsSelector { get; }

		[CommonCategory]
		[DisplayText("User")]
		[ShowLinkButton]
		public UserExplorerLink PlayerAccount { get; }

		[CommonCategory]
		[DisplayText("User type")]
		[Feature(FeatureOperator.Or, FeatureKeys.AGENTS, FeatureKeys.AFFILIATE)]
		public TypesSelector UserType { get; }
        
		[CommonCategory]
		[DisplayText("Initiator")]
		[ShowLinkButton(false)]
		public UserExplorerLink Initiator { get; }

		[CommonCategory]
		[DisplayText("Internal ID")]
		[ShowLinkButton("TRANSACTION_ID_LINK")]
		public LinkValue InternalId { get; }

		[CommonCategory]
		[DisplayText("System comment")]
		[MemoString]
		public string Comment { get; }

		[CommonCategory]
		[DisplayText("Payment means number")]
		public string PaymentMeanNumber { get;  }

		[CommonCategory]
		[DisplayText("Face")]
		[Feature(FeatureKeys.FACES_ADMINS)]
		public string Network { get; }

		[CommonCategory]
		[DisplayText("External deposit date")]
		[DisplayFormatString("G")]
		public DateTime ExternalDate { get; }

		[CommonCategory]
		[DisplayText("Short ID")]
		[Feature(FeatureKeys.SHORT_ID)]
		public ShortId ShortId { get; }

		[CommonCategory]
		[DisplayText("First deposit")]
		public bool FirstDeposit { get; }

		[CommonCategory]
		[DisplayText("Deposit details")]
		[MemoString]
		public string DepositDetails { get; }

	    
	    [CommonCategory]
	    [DisplayText("Player attributes")]
	    public IReadOnlyList<PlayerAttribute> PlayerAttributes { get; }
	    

		/// <summary>
		/// IsFraudDeposit and User carry no display attributes, unlike the properties above. User
		/// is the converted account from which PlayerAccount, ShortId and UserType are derived.
		/// </summary>
		public bool IsFraudDeposit { get; }
		
		public BLUser User { get; }

		#endregion

		#region Methods
		public override string GetCaption()
		{
			return "Transaction";
		}

		/// <summary>
		/// Names the PlayerAccount property as a string, so it must match that property's name
		/// exactly.
		/// </summary>
		public override string DefaultExplorer => "PlayerAccount";

		public override string[] GetOrderProperties()
		{
			return new[]
				{
					"Network", "Date", "ElapsedTime", "UserType",
					"PlayerAccount", "ShortId", "OperationsSelector",
					"Status", "PlayerAttributes", "OrderAmount", "PaymentSystemType", "PaymentMeanNumber", "InternalId", "ExternalId1",
					"ExternalId2", "ExternalDate", "FirstDeposit", "DepositDetails",
					"Comment", "Initiator"
				};
		}

		#endregion

		#region Constructors

		/// <summary>
		/// Every property is get-only, so this constructor is the only place their values are set.
		/// The parameterless constructor below leaves every one at its default.
		/// </summary>
		protected BLTransaction(TTransaction transaction, IServer server) : base(transaction, server, transaction.externalId, transaction.paymentSystemType, transaction.paymentMeansGuid, transaction.status)
		{
			OrderAmount = new CurrencyMoney(transaction.orderAmount);
			Date = TLConverterBase.GetDateTime(transaction.date);
			ElapsedTime = TLConverter.GetTimeSpan(transaction.elapsedTime);
			ExternalId2 = transaction.externalId2;
			// User has to be set here, before ShortId, UserType and PlayerAccount, because all
			// three read from it. The constructor uses it without a null check, so GetUser must
			// return a user for transaction.user.
			User = TLConverter.GetUser(transaction.user, server);
            
			PlayerAttributes = GetPlayerAtributes(transaction.user, server);
			Comment = transaction.comment;
			PaymentMeanNumber = transaction.paymentMeansNumber;
	        
			// Must come before InternalId. The LinkValue flag there is true only when the selected
			// operation equals the Deposit or Withdrawal constant, so a deposit row gets true and
			// every other operation gets false.
			OperationsSelector = TLConverter.GetTypesSelector("DYID_TRANSACTION_OPERATIONS", server, transaction.operationType);
			var transactionId = TLConverterBase.GetBaseGUID(transaction.internalId);
			InternalId = new LinkValue(transactionId, Equals(OperationsSelector.Selected, Constants.TransactionOperations.Deposit) || Equals(OperationsSelector.Selected, Constants.TransactionOperations.Withdrawal));
		    
			IsFraudDeposit = transaction.fraudDeposit;
			Network = transaction.userFace;
			ExternalDate = TLConverterBase.GetDateTime(transaction.externalDate);
			ShortId = User.ShortId;
            
			// When GetUser returns null for the initiator, Initiator stays null, while
			// PlayerAccount is always built from User.
			var initiator = TLConverter.GetUser(transaction.initiator, server);
			if (initiator != null)
				Initiator = new UserExplorerLink(initiator, true);
			var userTypeGuid = User.UserType;
			// The user type GUID is read from the converted User, not from the transaction record.
			UserType = TLConverter.GetTypesSelector("DYID_USER_TYPE", server, userTypeGuid, true);
			PlayerAccount = new UserExplorerLink(User, true);
			FirstDeposit = transaction.firstDeposit;
			DepositDetails = transaction.depositDetails;
		}

		protected BLTransaction()
		{
		}
		#endregion
	}
}
