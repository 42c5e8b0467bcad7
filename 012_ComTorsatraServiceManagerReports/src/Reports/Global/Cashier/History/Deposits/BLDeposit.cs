/*
 * Represents one deposit row of the cashier history report, built from a TDeposit transport record
 * returned by the server. The protected constructor converts each transport field once through the
 * TLConverter helpers into display properties. The BLUser resolved there also feeds the computed
 * Network, ShortId, PlayerAccount and ContextId getters, so all of them read the same user.
 * Attributes on each property set its category, label, format and any feature key, and
 * GetOrderProperties fixes the column order by property name. IsFraud has no display attributes;
 * the report's property descriptor reads it to color selected cells.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.PlayerAttributes;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;

using Com.Torsatra.ServiceManager.Reports.Reports.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.Deposits
{
    [ClassVersion("1.27")]
    internal class BLDeposit : BLPaymentOperation, IInternalId, INewContextObject
    {
        /// <summary>
        /// Parameterless constructor sets nothing, so every property keeps its type's default
        /// value.
        /// </summary>
        protected BLDeposit()
        {
        }

        /// <summary>
        /// External ID 1, payment system type, payment means GUID and status go to the base
        /// constructor. This is why the column list can name ExternalId1, PaymentSystemType and
        /// Status, which are not declared in this class.
        /// </summary>
        protected BLDeposit(TDeposit transport, IServer server)
            : base(transport, server, transport.externalId1, transport.paymentSystemType, transport.paymentMeansGuid, transport.status)
        {
            StartDate = TLConverterBase.GetDateTime(transport.startDate);
            PaymentMeansNumber = transport.paymentMeansNumber;
            ExternalId2 = transport.externalId2;
            InternalId = TLConverterBase.GetBaseGUID(transport.internalId);
            OrderAmount = new CurrencyMoney(transport.orderAmount);
            TopUpAmount = TLConverter.GetMoney(transport.topUpAmount);
            TopUpPlayerFee = TLConverter.GetMoney(transport.topUpPlayerFee);
            Comment = transport.comment;

            // Initiator is set only when the transport initiator resolves to a user; otherwise it
            // stays null.
            var initiatorUser = TLConverter.GetUser(transport.initiator, server);

            if (initiatorUser != null)
            {
                Initiator = new UserExplorerLink(initiatorUser);
            }
            
            // User must be assigned before the next lines, which wrap it in a link and read
            // User.UserType; the Network, ShortId and ContextId getters also read it on every
            // access.
            User = TLConverter.GetUser(transport.user, server);
            PlayerAttributes = GetPlayerAtributes(transport.user, server);
            UserLogin = new UserExplorerLink(User);
            // The user's type value is looked up in the DYID_USER_TYPE dictionary to build a
            // selector for the User type column.
            UserType = TLConverter.GetTypesSelector<BLBaseGUID>("DYID_USER_TYPE", server, User.UserType);
            FinishDate = TLConverterBase.GetDateTime(transport.finishDate);
            OrderPlayerFee = new CurrencyMoney(transport.orderPlayerFee);
            First = transport.first;
            DepositDetails = transport.depositDetails;
            // When the transport has no promo usages, PromoUsages stays null rather than becoming
            // an empty list.
            if (transport.promoUsages != null)
            {
                // Each transport entry becomes a BLPromoUsageGuidAndType with the same server.
                // ToList materialises the projection once, so later reads do not rerun it.
                this.PromoUsages = transport.promoUsages.Select(promoUsageGuidAndType => new BLPromoUsageGuidAndType(promoUsageGuidAndType, server)).ToList();
            }

            IsFraud = transport.fraud;

        }

        [CommonCategory]
        [DisplayText("Order amount")]
        [EditMaskString(EditMaskKeys.Invariant_Currency)]
        public CurrencyMoney OrderAmount { get; private set; }

        [CommonCategory]
        [DisplayText("Start date")]
        [DisplayFormatString("G")]
        public DateTime StartDate { get; private set; }

        [CommonCategory]
        [DisplayText("Payment means number")]
        public string PaymentMeansNumber { get; private set; }

        [CommonCategory]
        [DisplayText("External ID 2")]
        public string ExternalId2 { get; private set; }

        /// <summary>
        /// Second view of InternalId that carries a link button keyed INTERNAL_ID_LINK. Both share
        /// the label Internal ID, but only this link form is named in the column order.
        /// </summary>
        [CommonCategory]
        [DisplayText("Internal ID")]
        [ShowLinkButton("INTERNAL_ID_LINK")]
        public BLBaseGUID InternalIdLink { get { return this.InternalId; } }

        [CommonCategory]
        [DisplayText("Internal ID")]
        public BLBaseGUID InternalId { get; private set; }

        [CommonCategory]
        [DisplayText("User")]
        [ShowLinkButton]
        public UserExplorerLink UserLogin { get; private set; }

        /// <summary>
        /// Plain-text form of the user link, recomputed from UserLogin on each read.
        /// </summary>
        [CommonCategory]
        [DisplayText("Player")]
        public string PlayerAccount
        {
            get
            {
                return UserLogin.ToString();
            }
        }

        [CommonCategory]
        [DisplayText("Top-up amount")]
        public Money TopUpAmount { get; private set; }

        [CommonCategory]
        [DisplayText("Top-up player fee")]
        [Feature(FeatureKeys.TRANSACTION_FEES_FROM_USERS)]
        public Money TopUpPlayerFee { get; private set; }
        
        /// <summary>
        /// Named Network, but it returns the user's Face value, shown under the FACES_ADMINS
        /// feature key.
        /// </summary>
        [CommonCategory]
        [DisplayText("Face")]
        [Feature(FeatureKeys.FACES_ADMINS)]
        public string Network
        {
            get
            {
                return this.User.Face;
            }
        }

        [CommonCategory]
        [DisplayText("Initiator")]
        [ShowLinkButton(false)]
        public UserExplorerLink Initiator { get; private set; }

        [CommonCategory]
        [DisplayText("Short ID")]
        [Feature(FeatureKeys.SHORT_ID)]
        public ShortId ShortId
        {
            get
            {
                return this.User.ShortId;
            }
        }

        [CommonCategory]
        [DisplayText("System comment")]
        public string Comment { get; private set; }

        [CommonCategory]
        [DisplayText("Finish date")]
        [DisplayFormatString("G")]
        public DateTime FinishDate { get; private set; }

        [CommonCategory]
        [DisplayText("User type")]
        [Feature(FeatureKeys.AGENTS)]
        public TypesSelector UserType { get; private set; }

        [CommonCategory]
        [DisplayText("Order player fee")]
        [Feature(FeatureKeys.TRANSACTION_FEES_FROM_USERS)]
        public CurrencyMoney OrderPlayerFee { get; private set; }

        [CommonCategory]
        [DisplayText("First deposit")]
        public bool First { get; private set; }

        [CommonCategory]
        [DisplayText("Deposit details")]
        public string DepositDetails { get; private set; }

        [CommonCategory]
        [DisplayText("Promotions")]
        [ShowLinkButton("PROMOTIONS_LINK")]
        public IReadOnlyList<BLPromoUsageGuidAndType> PromoUsages { get; private set; }

        /// <summary>
        /// Only display property here with a public setter, so it can be replaced after
        /// construction.
        /// </summary>
        [CommonCategory]
        [DisplayText("Player attributes")]
        public IReadOnlyList<PlayerAttribute> PlayerAttributes { get; set; }

        /// <summary>
        /// DepositReportPropertiesDescriptor reads this to color the amount and player columns red.
        /// </summary>
        public bool IsFraud { get; private set; }

        /// <summary>
        /// Property name of the user link, returned as the default explorer target.
        /// </summary>
        public override string DefaultExplorer
        {
            get { return "UserLogin"; }
        }

        public override string GetCaption()
        {
            return "Deposit";
        }
        /// <summary>
        /// The context id is the deposit user's GUID, read from User on each access.
        /// </summary>
        public BLGUID ContextId
        {
            get { return this.User.Guid; }
        }

        public BLUser User { get; private set; }

        /// <summary>
        /// Columns are matched by name string, so renaming a property without updating this list
        /// breaks the match.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new[] {
                "Network",
                "StartDate",
                "FinishDate", 
                "UserType",
                "UserLogin",
                "ShortId",
                "Status",
                "PlayerAttributes", 
                "TopUpAmount",
                "TopUpPlayerFee",
                "OrderAmount",
                "OrderPlayerFee",
                "PaymentSystemType", 
                "PaymentMeansNumber", 
                "InternalIdLink",
                "ExternalId1", 
                "ExternalId2",
                "First",
                "DepositDetails",
                "Comment",
                "Initiator",
                "PromoUsages"
            };
        }
    }
}
