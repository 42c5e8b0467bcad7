/*
 * Holds one cashout request as read-only report data. The constructor converts a transport record
 * into display-ready values once, and the getters only return them. Amounts go through
 * TLConverter.GetMoney, dates through TLConverterBase.GetDateTime, and the status becomes a
 * TypesSelector built with the server. The initiator becomes an explorer link whose kind depends
 * on the admin flag. Subclasses pass their own transport type to the protected constructor, add
 * fields of their own and supply ContextId.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using Com.Torsatra.ServiceManager.Reports.Common.Currencies;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.PlayerAttributes;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.PlayerAttributes.Filters;

using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.Cashouts;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.Cashouts
{
    /// <summary>
    /// Every field is readonly and assigned only in a constructor, and CommentToUser is get-only,
    /// so an instance does not change after it is built.
    /// </summary>
    abstract class BLAbstractCashoutRequest : BLReportBase, INewContextObject
    {
        readonly bool hasStoredPaymentMeans;

        readonly Money amount;
        readonly Money canceledAmount;
        readonly Money paidAmount;
        readonly Money pendingAmount;

        readonly DateTime dateCashout;
        readonly DateTime playerRegDate;

        readonly TypesSelector status;
        readonly string adminComment;
        readonly string userComment;

        readonly BLBaseGUID paymentSystem;
        readonly BLBaseGUID paymentMeans;

        readonly ExplorerLink initiatorLogin;
        readonly string preferredPM; 
        readonly string cashoutDetails;

        /// <summary>
        /// Assigns nothing, so every field and CommentToUser keep their default values: null for
        /// references, false for the flag and default for value types.
        /// </summary>
        protected BLAbstractCashoutRequest()
        {
        }

        /// <summary>
        /// The server is needed for two steps: the status lookup and, for a non-admin initiator,
        /// the explorer link. Every other value comes from info, either directly or through static
        /// converters.
        /// </summary>
        protected BLAbstractCashoutRequest(TAbstractCashoutRequest info, IServer server)
            : base(info, server)
        {
            hasStoredPaymentMeans = info.hasStoredPaymentMeans;

            amount = TLConverter.GetMoney(info.amount);
            canceledAmount = TLConverter.GetMoney(info.canceledAmount);
            paidAmount = TLConverter.GetMoney(info.paidAmount);
            pendingAmount = TLConverter.GetMoney(info.pendingAmount);

            dateCashout = TLConverterBase.GetDateTime(info.dateCashout);
            playerRegDate = TLConverterBase.GetDateTime(info.playerRegDate);

            // The status arrives as a code and is wrapped in a TypesSelector built with the server
            // and the named dictionary key, so Status holds a selector rather than the raw code.
            status = TLConverter.GetTypesSelector("DYID_CASHOUT_REQUEST_OPERATION_TYPE", server, info.status);
            adminComment = info.adminComment;
            // String.Join with a null separator joins the parts with nothing between them and
            // treats null parts as empty. A prefix "[auto] " and a comment "late" give "[auto]
            // late", and two nulls give an empty string, never null.
            userComment = String.Join(null, info.userCommentPrefix, info.userComment); 

            paymentSystem = TLConverterBase.GetBaseGUID(info.paymentSystem);
            paymentMeans = TLConverterBase.GetBaseGUID(info.paymentMeans);

            CommentToUser = info.commentToUser;

            // Without an initiator, initiatorLogin stays null, and the Initiator property returns
            // null.
            if (info.initiator != null)
            {
                var initiator = new BLInitiator(info.initiator);
                
                // An admin gets a UserExplorerLink built only from text: the word Admin and the
                // name, on two lines. Any other initiator gets an InitiatorExplorerLink, which
                // also receives the server.
                if(info.admin)
                {
                    initiatorLogin = new UserExplorerLink(
                       "Admin\n" +initiator.Name);
                }
                else
                {
                    initiatorLogin = new InitiatorExplorerLink(
                        new BLInitiator(info.initiator),server); 
                }
            }

            // Concatenation in C# treats null as empty, so this value is never null. A name "Bank"
            // and a number "1234" give "Bank\n1234", and two nulls give just the newline.
            preferredPM = 
                info.paymentSystemName + "\n" +
                info.paymentMeansNumber;

            // Cashout details
            
            cashoutDetails = TLConverter.ProcessXmlValidString(info.details,true);
        }

        [MemoString]
        [CommonCategory]
        [DisplayText("Initiator")]
        [ShowLinkButton(false)]
        public ExplorerLink Initiator
        {
            get
            {
                return initiatorLogin;
            }
        }

        [CommonCategory]
        [DisplayText("Preferred PM")]
        [MemoString]
        public string PreferredPM
        {
            get { return preferredPM; }
        }

        [DisplayText("Cashout details")]
        [MemoString]
        public string CashoutDetails
        {
            get { return cashoutDetails; }
        }

        [CommonCategory]
        [DisplayText("Amount")]
        [EditMaskString(EditMaskKeys.MONEY)]
        public Money Amount
        {
            get { return amount; }
        }

        [CommonCategory]
        [DisplayText("Cancelled amount")]
        [EditMaskString(EditMaskKeys.MONEY)]
        public Money CanceledAmount
        {
            get { return canceledAmount; }
        }

        [CommonCategory]
        [DisplayText("Paid amount")]
        [EditMaskString(EditMaskKeys.MONEY)]
        public Money PaidAmount
        {
            get { return paidAmount; }
        }

        [CommonCategory]
        [DisplayText("Pending amount")]
        [EditMaskString(EditMaskKeys.MONEY)]
        public Money PendingAmount
        {
            get { return pendingAmount; }
        }

        [CommonCategory]
        [DisplayText("Cashout date")]
        [DisplayFormatString("G")]
        public DateTime DateCashout
        {
            get { return dateCashout; }
        }

        [CommonCategory]
        [DisplayText("Registration")]
        [DisplayFormatString("G")]
        public DateTime PlayerRegDate
        {
            get { return playerRegDate; }
        }

        [CommonCategory]
        [DisplayText("Status")]
        public TypesSelector Status
        {
            get { return status; }
        }

        [CommonCategory]
        [DisplayText("Admin notes")]
        [MemoString]
        public string AdminComment
        {
            get { return adminComment; }
        }

        [CommonCategory]
        [DisplayText("User comment")]
        [MemoString]
        public string UserComment
        {
            get { return userComment; }
        }
         
        [CommonCategory]
        [DisplayText("Comment to user")]
        [MemoString]
        public string CommentToUser { get; }

        /// <summary>
        /// HasStoredPaymentMeans, PaymentSystem and PaymentMeans carry no display attributes,
        /// unlike the properties above. They return the raw flag and the converted GUIDs taken from
        /// the transport.
        /// </summary>
        public bool HasStoredPaymentMeans
        {
            get { return hasStoredPaymentMeans; }
        }

        public BLBaseGUID PaymentSystem
        {
            get { return paymentSystem; }
        }

        public BLBaseGUID PaymentMeans
        {
            get { return paymentMeans; }
        }

        /// <summary>
        /// Each concrete request decides which GUID identifies its context. BLPlayerCashoutRequest
        /// returns the player GUID, or null when the user is not of player type.
        /// </summary>
        public abstract BLGUID ContextId { get; }
    }
}
