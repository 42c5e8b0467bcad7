/*
 * The affiliate mailing list. SendList casts the filter to BLAffiliateMailingListFilter and runs
 * an AffiliatesMailingListActionLogic for it on the given server.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.MailingList;
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.Tools.AffiliateMailingList
{
    class BLWmMailingList : BLMailingListBase
    {
        protected override void SendList(BLMailingBaseFilter filter, IServer server)
        {
            new AffiliatesMailingListActionLogic((BLAffiliateMailingListFilter)filter, server).Call();
        }
    }
}
