using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.MailingList {
    /// <summary>
    /// List of a mailing report. Each kind of list sends its mail through its own action logic.
    /// </summary>
    internal abstract class BLMailingListBase : BLViewListBase {
        protected abstract void SendList(BLMailingBaseFilter filter, IServer server);
    }
}
