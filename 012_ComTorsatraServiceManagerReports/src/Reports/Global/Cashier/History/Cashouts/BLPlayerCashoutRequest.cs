/*
 * Turns a player's or an agent's cashout request into a report row, extending
 * BLAbstractCashoutRequest with the user, suspicion and trust flags, a withdrawal total and tax.
 * One constructor takes a player transport and one takes an agent transport. Only the player
 * constructor fills short ID, attributes, suspicion, face, large-total flag, trusted, total and
 * tax; for an agent request those keep their defaults. The user also drives ContextId, the caption
 * and the PlayerAccount link.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.PlayerAttributes;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.Cashouts
{
    [ClassVersion("2.15")]
    class BLPlayerCashoutRequest : BLAbstractCashoutRequest
    {
        protected BLPlayerCashoutRequest()
        {
        }

        /// <summary>
        /// The agent is resolved through GetPlayer, and the black-list flag comes from blackList.
        /// Every other property added in this class keeps its default.
        /// </summary>
        protected BLPlayerCashoutRequest(TAgentCashoutRequest info, IServer server)
            : base(info, server)
        {
            User = TLConverter.GetPlayer(info.agent, server);
            PlayerSuspiciousByBlackList = info.blackList;
        }

        protected BLPlayerCashoutRequest(TPlayerCashoutRequest info, IServer server)
            : base(info, server)
        {
            // User must be assigned first, because PlayerAttributes and ShortId are read from it.
            User = TLConverter.GetPlayer(info.player, server);

            PlayerAttributes = User.Attributes;

            this.ShortId = User.ShortId;

            //2. Player Suspicious => Suspicious
            PlayerSuspicious = info.playerSuspicious;

            PlayerSuspiciousByBlackList = info.playerSuspiciousByBlackList;

            //3. Player Network => Face
            Network = info.network;
            // This flag and PlayerTrusted are nullable in the transport, and GetValueOrDefault
            // turns a missing value into false.
            LargeTotalCashoutThresholdExceeded = info.largeTotalCashoutThresholdExceeded.GetValueOrDefault();

            PlayerTrusted = info.playerTrusted.GetValueOrDefault();
            TotalCashout = TLConverter.GetMoney(info.totalCashout);
            TaxAmount = TLConverter.GetMoney(info.taxAmount);
        }

        [CommonCategory]
        [DisplayText("Short ID")]
        public ShortId ShortId { get; private set; }

        [CommonCategory]
        [DisplayText("Player")]
        [ShowLinkButton]
        public UserExplorerLink PlayerAccount
        {
            // Builds a new link around User on each read instead of keeping one.
            get
            {
                return new UserExplorerLink(User, true);
            }
        }

        [DisplayText("Cashout ID")]
        [ShowLinkButton("Cashout ID")]
        [CommonCategory]
        public BLBaseGUID CashoutID
        {
            // Returns the request's own Guid, so the cashout ID is the identity of this record.
            get
            {
                return this.Guid;
            }
        }

        [DescriptionText("Player suspicious")]
        [CommonCategory]
        [DisplayText("Suspicious")]
        public bool PlayerSuspicious { get; private set; }

        [CommonCategory]
        [DisplayText("Black list")]
        [Feature(FeatureKeys.BLACK_LIST)]
        public bool PlayerSuspiciousByBlackList { get; private set; }

        [CommonCategory]
        [DisplayText("Face")]
        [Feature(FeatureKeys.FACES_ADMINS)]
        public string Network { get; private set; }

        [CommonCategory]
        [DisplayText("Total withdrawals")]
        [EditMaskString(EditMaskKeys.MONEY)]
        public Money TotalCashout { get; private set; }

        [CommonCategory]
        [DisplayText("Trusted")]
        public bool PlayerTrusted { get; private set; }

        [CommonCategory]
        [DisplayText("Tax")]
        [Feature(FeatureKeys.CASHOUT_TAX)]
        public Money TaxAmount { get; private set; }

        [CommonCategory]
        [DisplayText("Player attribute")]
        public global::System.Collections.Generic.IReadOnlyList<Users.Common.PlayerAttributes.PlayerAttribute> PlayerAttributes { get; private set; }

        public override BLGUID ContextId
        {
            get
            {
                return PlayerGUID;
            }
        }

        public BLGUID PlayerGUID
        {
            get {
                // A GUID is returned only when User's UserType equals the player user type. Any
                // other type yields null, and ContextId passes that null on.
                if (!User.UserType.Equals(Constants.UserTypes.Player))
                {
                    return null;
                }

                return User.Guid;
            }
        }

        public BLPlayer User { get; private set; }

        public bool LargeTotalCashoutThresholdExceeded { get; private set; }

        /// <summary>
        /// The returned name matches the PlayerAccount property above.
        /// </summary>
        public override string DefaultExplorer
        {
            get {
                return "PlayerAccount";
            }
        }

        /// <summary>
        /// Reads User.Name, so User must have been set by one of the transport constructors.
        /// </summary>
        public override string GetCaption()
        {
            return "Cashout request from " + User.Name;
        }

        /// <summary>
        /// Mixes inherited properties, such as DateCashout, Amount and the amount breakdown, with
        /// those declared here. Each entry must match a property name exactly, and a rename has to
        /// be repeated here by hand.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new string[] {
                "ShortId",
                "PlayerAccount",
                "Network",
                "DateCashout",
                "Amount",
                "Status",
                "PlayerAttributes",

                "PendingAmount",
                "PaidAmount",
                "TaxAmount",
                "CanceledAmount",

                "CashoutID",
                "Initiator",
                "PlayerRegDate",
                "PlayerSuspicious",
                "PlayerSuspiciousByBlackList",
                "CashoutDetails",
                "PreferredPM",
                "UserComment",
                "CommentToUser",
                "AdminComment",
                "TotalCashout",
                "PlayerTrusted"
            };
        }
    }
}
