/*
 * Report row for one affiliate revenue adjustment, built from a TWebmasterAdjustment. The base
 * class handles the common adjustment fields. This class converts the transport webmaster into a
 * BLWebmaster once and shows it as a link.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.Cashier.AffiliateRevenueAdjustments
{
    [ClassVersion("1.3")]
    internal class BLAccAffAdjustment : BLBaseAdjustment
    {
        private readonly BLWebmaster affiliate;

        protected BLAccAffAdjustment(TWebmasterAdjustment adjustment, IServer server)
            : base(adjustment, server)
        {
            // Converted once here, so the Affiliate link always reflects the data at load time.
            this.affiliate = TLConverter.GetWebmaster(adjustment.webmaster, server);
        }

        /// <summary>
        /// Leaves `affiliate` null, in which case the Affiliate property returns null instead of a
        /// link.
        /// </summary>
        protected BLAccAffAdjustment()
        {
        }
        
        [CommonCategory]
        [DisplayText("Affiliate")]
        [ShowLinkButton]
        public AffiliateExplorerLink Affiliate
        {
            get
            {
                return this.affiliate == null ? null : new AffiliateExplorerLink(this.affiliate);
            }
        }

        #region BLReportBase overrides
        
        public override string GetCaption()
        {
            return "Affiliate Revenue Adjustment";
        }

        /// <summary>
        /// Only Affiliate is defined here; the other names are properties of BLBaseAdjustment.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new[]
            {
                "Date", "Initiator", "Affiliate", "Amount", "Comment"
            };
        }
        
        #endregion
    }
}
