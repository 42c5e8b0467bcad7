/*
 * The affiliate mailing-list sender. The base class gets the filter, the cached Webmaster user
 * type and the server, and Send makes the affiliate-specific SEND_WM_MAIL call.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.MailingList;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.Tools.AffiliateMailingList
{
    class AffiliatesMailingListActionLogic : BaseUserMailingListActionLogic
    {
        #region Constructors

        public AffiliatesMailingListActionLogic(IMailingListFilter filter, 
            IServer server)
            : base(filter, SessionDataCache.Instance[server].Constants.UserTypes.Webmaster, server)
        {
        }

        #endregion

        protected override void Send()
        {
            // The filter is turned into its transport form only when the mail is sent, and
            // SendCompleted is passed as the completion callback.
            SimplifiedServiceCall.AsyncCall(MethodIdCM.SEND_WM_MAIL, server,
                new object[]
				        {
					        filter.CreateTransport()
				        },
                SendCompleted);
        }
    }
}
