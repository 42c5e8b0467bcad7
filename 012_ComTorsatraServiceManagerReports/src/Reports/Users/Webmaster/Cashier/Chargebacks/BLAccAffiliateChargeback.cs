/*
 * Report row for a player chargeback listed under an affiliate. The constructor converts the
 * transport webmaster, player, amount and date once. The object then exposes them as read-only
 * display properties: links to the affiliate and player, the amount, the date and the player's
 * short id. DefaultExplorer picks the player link, and GetOrderProperties fixes the column order.
 */
using System;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.Cashier.Chargebacks
{
    [Serializable]
    [ClassVersion("1.5")]
    internal class BLAccAffiliateChargeback : BLReportBase
    {
        private readonly BLPlayer player;
        private readonly BLWebmaster webmaster;

        /// <summary>
        /// Leaves player and webmaster null; WebmasterAccount copes with that, but ShortId and
        /// PlayerInfo read `player` directly and need it set.
        /// </summary>
        protected BLAccAffiliateChargeback()
        {
        }

        protected BLAccAffiliateChargeback(TWebmasterChargeback chargeback, IServer server)
            : base(chargeback, server)
        {
            this.webmaster = TLConverter.GetWebmaster(chargeback.webmaster, server);
            this.player = TLConverter.GetPlayer(chargeback.player, server);
            // The amount is converted once here; the property has no setter, so the value never
            // changes afterwards.
            this.ChargebackAmount = TLConverter.GetMoney(chargeback.amount, false);
            this.ChargebackDate = TLConverterBase.GetDateTime(chargeback.date);
        }

        [CommonCategory]
        [DisplayText("Affiliate")]
        [ShowLinkButton]
        public AffiliateExplorerLink WebmasterAccount
        {
            get
            {
                // Returns null when no webmaster was converted; otherwise the link carries the
                // webmaster's IdentifyName.
                return this.webmaster == null ? null : new AffiliateExplorerLink(this.webmaster, this.webmaster.IdentifyName);
            }
        }

        [CommonCategory]
        [DisplayText("Chargeback amount")]
        [EditMaskString(EditMaskKeys.MONEY)]
        public Money ChargebackAmount { get; }

        [CommonCategory]
        [DisplayText("Chargeback date")]
        [DisplayFormatString("G")]
        public DateTime ChargebackDate { get; }

        /// <summary>
        /// Read from the player on every access instead of being copied at construction.
        /// </summary>
        [CommonCategory]
        [DisplayText("Short ID")]
        [Feature(FeatureKeys.SHORT_ID)]
        public ShortId ShortId => player.ShortId;

        /// <summary>
        /// A new link object is created on each read.
        /// </summary>
        [CommonCategory]
        [DisplayText("Player")]
        [ShowLinkButton]
        public PlayerExplorerLink PlayerInfo => new PlayerExplorerLink(this.player, this.player.IdentifyName);

        #region BLBase overrides

        /// <summary>
        /// Names the PlayerInfo property.
        /// </summary>
        public override string DefaultExplorer => "PlayerInfo";

        #endregion

        #region BLReportBase overrides

        public override string GetCaption()
        {
            return "Player Chargeback";
        }

        /// <summary>
        /// Each string names a property of this class, listed in display order.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new[]
            {
                "WebmasterAccount",
                "ChargebackAmount",
                "ChargebackDate",
                "ShortId",
                "PlayerInfo"
            };
        }

        #endregion
    }
}
