/*
 * Builds links to "WebmasterExplorer" for a webmaster, labelled with the account unless another
 * value is given, always requesting that the link be shown.
 */
using System;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;

namespace Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink
{
	internal class AffiliateExplorerLink : ExplorerLink
	{
		public AffiliateExplorerLink(BLWebmaster webmaster) : this(webmaster, webmaster.Account)
		{
		}

		public AffiliateExplorerLink(BLWebmaster webmaster, IComparable value) : base("WebmasterExplorer", webmaster.Guid, value)
		{
		}

        public AffiliateExplorerLink(BizLogic.BLGUID webmasterId, IComparable value) : base("WebmasterExplorer", webmasterId, value)
        {
        }
	}
}
