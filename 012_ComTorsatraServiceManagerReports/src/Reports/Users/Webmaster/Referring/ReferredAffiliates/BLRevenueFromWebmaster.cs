/*
 * Builds one report row for revenue from a referred webmaster out of a TRevenueFromWebmaster
 * record. The optional referred webmaster is wrapped in a BLWebmaster and exposed as an explorer
 * link. ContextId and RefWebmasterGUID provide the identifiers that
 * WebmasterReferredWebmasterActivityAction sends when it changes a link's status. The caption and
 * context come from the inherited campaign field.
 */
using System;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.Referring.ReferredAffiliates
{
    [ClassVersion("1.5")]
    class BLRevenueFromWebmaster : BLWebmasterRevenueBase, INewContextObject
    {
        private readonly BLWebmaster referredWebmaster;

        #region Properties

        [CommonCategory]
        [ShowLinkButton]
        [DisplayText(@"Referred affiliate")]
        public AffiliateExplorerLink ReferredWebmaster
        {
            // Returns null when the record carried no referred webmaster, so the link column shows
            // empty instead of failing.
            get { return referredWebmaster == null ? null : new AffiliateExplorerLink(referredWebmaster); }
        }

        #endregion

        #region Constructor

        /// <summary>
        /// A referred webmaster is wrapped only when the transport record has one, which leaves the
        /// field null otherwise.
        /// </summary>
        protected BLRevenueFromWebmaster(TRevenueFromWebmaster info, IServer server)
            : base(info, server)
        {
            if (info.referredWebmaster != null)
            {
                referredWebmaster = new BLWebmaster(info.referredWebmaster, server);
            }
        }

        protected BLRevenueFromWebmaster()
        {
        }

        #endregion

        #region Override

        /// <summary>
        /// The row is captioned by its campaign, not by the referred webmaster.
        /// </summary>
        public override String GetCaption()
        {
            return campaign.GetCaption();
        }

        #endregion

        #region INewContextObject Members

        /// <summary>
        /// The campaign's own webmaster, not the referred one, identifies the context.
        /// </summary>
        public BLGUID ContextId
        {
            get { return campaign.Webmaster.Guid; }
        }

        /// <summary>
        /// Unlike ReferredWebmaster this has no null check, so it needs a record that carried a
        /// referred webmaster.
        /// </summary>
        public BLGUID RefWebmasterGUID
        {
            get { return referredWebmaster.Guid; }
        }

        #endregion

        #region BLWebmasterRevenueBase overrided

        public override string DefaultExplorer
        {
            get { return "ReferredWebmaster"; }
        }

        /// <summary>
        /// Sets the display order of columns; each string must match a property name exactly to be
        /// placed.
        /// </summary>
        public override String[] GetOrderProperties()
        {
            return new[]
                       {
                           "WebmasterAccount",
                           "Status",
                           "Revenue",
                           "ReferredRevenue",
                           "ReferredWebmaster",
                           "RegDate",
                           "RefDate",
                           "CampaignName",
                           "Initiator"
                       };
        }

        #endregion
    }
}
