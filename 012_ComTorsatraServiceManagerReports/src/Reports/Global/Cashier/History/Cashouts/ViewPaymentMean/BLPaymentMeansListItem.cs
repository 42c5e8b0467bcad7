/*
 * Builds one row of the payment means list report from a TPaymentMeansListItem transport. The
 * constructor copies the plain fields and resolves the type and status GUIDs to display text
 * through server dictionaries. It turns the user into a face, a short ID and an explorer link, and
 * wraps the number and both operation counts in LinkValue objects whose flags depend on one
 * permission check. The annotated properties under Columns are the report columns, in the order
 * GetOrderProperties returns. User, PaymentMeansType, Status and Number hold the raw values, and
 * Status is what the mark-as-active and mark-as-deleted actions compare against.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Logging;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Dictionaries;
using Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Utils;
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.Cashouts.ViewPaymentMean {
    /// <summary>
    /// For ViewPaymentMeans 
    /// </summary>
    [ClassVersion("1.5")]
    internal class BLPaymentMeansListItem : BLReportBase {
        /// <summary>
        /// Constructor for automatically created object
        /// </summary>
        protected BLPaymentMeansListItem() { }

        /// <summary>
        /// Constructor with transport data
        /// </summary>
        /// <param name="transport">Transport data to use as base</param>
        /// <param name="server">Server object</param>
        protected BLPaymentMeansListItem(TPaymentMeansListItem transport, IServer server) : base(transport, server) {
            Details = transport.details;
            Number = transport.pmNumber;
            PaymentMeansType = TLConverter.GetBaseGUID(transport.type);
            // The type GUID must be a key in this dictionary, because the read-only dictionary
            // indexer throws for a missing key and an unknown type fails construction of the whole
            // row.
            IReadOnlyDictionary<BLBaseGUID, String> paymentMeansTypeDictionary = ServerDictionaries.GetDictionary("DYID_PAYMENT_MEANS_TYPE");
            PaymentMeansTypeValue = paymentMeansTypeDictionary[PaymentMeansType];

            // User must be resolved before Face, ShortId and UserLink, which all read from it.
            User = TLConverter.GetUser(transport.user, server);
            Face = User.Face;

            // ShortId is filled only for players; for any other user it keeps its default value,
            // so that column stays empty.
            if(User.IsPlayer) {
                ShortId = User.ShortId;
            }

            // GetExplorerLink throws for a user that is neither player nor agent, which aborts
            // this constructor.
            UserLink = GetExplorerLink(User);

            // One permission check is shared by the number link and both operation-count links, so
            // it is made once per row.
            Boolean showFullNumberPermission = PermissionsUtils.Check("Show whole payment means number (instead of 4 last symbols)", server);
            PaymentMeansNumberLink = new LinkValue(Number, showFullNumberPermission);

            // The flag is true only when the permission is granted and at least one approved
            // deposit exists; for example, with the permission and 0 deposits it is false.
            // Withdrawals below use the same rule.
            Deposits = new LinkValue(transport.approvedDepositsNumber, showFullNumberPermission && transport.approvedDepositsNumber > 0);

            // LastDeposits is nullable, so a missing date stays null, and the date formatter then
            // returns null for it.
            if(transport.lastApprovedDepositsDate.HasValue) {
                LastDeposits = TLConverter.GetDateTime(transport.lastApprovedDepositsDate.Value);
            }

            Withdrawals = new LinkValue(transport.approvedWithdrawalsNumber, showFullNumberPermission && transport.approvedWithdrawalsNumber > 0);

            if(transport.lastApprovedWithdrawalsDate.HasValue) {
                LastWithdrawals = TLConverter.GetDateTime(transport.lastApprovedWithdrawalsDate.Value);
            }

            Status = TLConverter.GetBaseGUID(transport.status);
            // The same lookup rule as for the type applies: a status absent from this dictionary
            // throws. The GUID itself stays in Status for the actions that compare it.
            IReadOnlyDictionary<BLBaseGUID, String> paymentMeansStatusDictionary = ServerDictionaries.GetDictionary("DYID_PAYMENT_MEAN_STATUSES");
            StatusText = paymentMeansStatusDictionary[Status];

            // CreationDate is a non-nullable DateTime, so without a transport date it stays at
            // default(DateTime) rather than null; LastUpdate below follows the same rule.
            if(transport.creationDate.HasValue) {
                DateTime creationDate = TLConverter.GetDateTime(transport.creationDate.Value);
                CreationDate = creationDate.TruncateToMinutes();
            }

            if(transport.lastUpdate.HasValue) {
                DateTime lastUpdate = TLConverter.GetDateTime(transport.lastUpdate.Value);
                LastUpdate = lastUpdate.TruncateToMinutes();
            }
        }

        /// <summary>
        /// Get ExplorerLink for BLUser
        /// </summary>
        /// <param name="user">BLUser to create ExplorerLink</param>
        /// <returns>ExplorerLink related to user</returns>
        private ExplorerLink GetExplorerLink(BLUser user) {
            BLGUID userGuid = new BLGUID(user.Guid, Server);
            String userName = user.Name;

            BLUserTypes userTypes = Constants.UserTypes;
            BLBaseGUID userType = user.UserType;

            ExplorerLink explorerLink;

            // Only the player and agent types are mapped, and the player link receives an extra
            // true argument that the agent link does not take.
            if(userType.Equals(userTypes.Player)) {
                explorerLink = new PlayerExplorerLink(userGuid, userName, true);
            } else if(userType.Equals(userTypes.Agent)) {
                explorerLink = new AgentExplorerLink(userGuid, userName);
            } else {
                // Any other user type is rejected with an exception naming it, instead of
                // producing a row without a link.
                throw new TorsatraException($"Unsupported userType: {userType}");
            }

            return explorerLink;
        }
        #region Columns

        /// <summary>
        /// Payment means details.
        /// </summary>
        [CommonCategory]
        [DisplayText("Details")]
        public String Details { get; }

        /// <summary>
        /// Payment means number.
        /// </summary>
        [CommonCategory]
        [DisplayText("PM number")]
        [ShowLinkButton("TRANSACTIONS_LINK")]
        public LinkValue PaymentMeansNumberLink { get; }

        /// <summary>
        /// Payment means type value.
        /// </summary>
        [CommonCategory]
        [DisplayText("Type")]
        public String PaymentMeansTypeValue { get; }

        /// <summary>
        /// User's face
        /// </summary>
        [CommonCategory]
        [DefaultHidden]
        [DisplayText("Face")]
        public String Face { get; }

        /// <summary>
        /// User's Short ID
        /// </summary>
        [CommonCategory]
        [Feature(FeatureKeys.SHORT_ID)]
        [DisplayText("Short ID")]
        public ShortId ShortId { get; }

        /// <summary>
        /// User Id in Link
        /// </summary>
        [CommonCategory]
        [DisplayText("User")]
        [ShowLinkButton]
        public ExplorerLink UserLink { get; }

        /// <summary>
        /// Number of deposits to the payment means
        /// </summary>
        [CommonCategory]
        [DisplayText("Deposits")]
        [ShowLinkButton("DEPOSIT_FROM_PAYMENT_MEANS_LINK")]
        public LinkValue Deposits { get; }

        /// <summary>
        /// Last deposit to the payment means
        /// </summary>
        [CommonCategory]
        [DisplayText("Last deposit")]
        public DateTime? LastDeposits { get; }

        /// <summary>
        /// Number of withdrawals of the payment means
        /// </summary>
        [CommonCategory]
        [DisplayText("Withdrawals")]
        [ShowLinkButton("WITHDRAWALS_FROM_PAYMENT_MEANS_LINK")]
        public LinkValue Withdrawals { get; }

        /// <summary>
        /// Last withdrawal of the payment means
        /// </summary>
        [CommonCategory]
        [DisplayText("Last withdrawal")]
        public DateTime? LastWithdrawals { get; }

        /// <summary>
        /// Payment means status
        /// </summary>
        [CommonCategory]
        [DisplayText("Status")]
        public String StatusText { get; }

        /// <summary>
        /// Time of the payment mean creation on the server
        /// </summary>
        [CommonCategory]
        [DisplayText("Creation date")]
        [DisplayFormatString("g")]
        public DateTime CreationDate { get; }

        /// <summary>
        /// Time of last change of the payment mean.
        /// </summary>
        [CommonCategory]
        [DisplayText("Last updated")]
        [DisplayFormatString("g")]
        public DateTime LastUpdate { get; }

        /// <summary>
        /// The raw user is kept protected; the report shows only Face, ShortId and UserLink, which
        /// are derived from it.
        /// </summary>
        protected BLUser User { get; }

        public BLBaseGUID PaymentMeansType { get; }

        /// <summary>
        /// This raw status GUID is not in GetOrderProperties; the mark-as-active and
        /// mark-as-deleted actions compare it with the server's status constants.
        /// </summary>
        public BLBaseGUID Status { get; }

        /// <summary>
        /// The number string as received, which is also passed into PaymentMeansNumberLink.
        /// </summary>
        public String Number { get; }

        #endregion Columns

        public override string GetCaption() {
            return "Payment means";
        }

        /// <summary>
        /// Sets the column order for the report; PaymentMeansType, Status, Number and User are not
        /// listed, only the text or links derived from them.
        /// </summary>
        public override string[] GetOrderProperties() {
            return new string[] {
                nameof(PaymentMeansTypeValue),
                nameof(PaymentMeansNumberLink),
                nameof(Face),
                nameof(ShortId),
                nameof(UserLink),
                nameof(Details),
                nameof(Deposits),
                nameof(LastDeposits),
                nameof(Withdrawals),
                nameof(LastWithdrawals),
                nameof(StatusText),
                nameof(CreationDate),
                nameof(LastUpdate)
            };
        }
    }
}
