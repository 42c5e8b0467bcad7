using System.Linq;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.MailingList {
    /// <summary>
    /// List of a mailing report. Each kind of list sends its mail through its own action logic.
    /// </summary>
    internal abstract class BLMailingListBase : BLViewListBase {
        protected abstract void SendList(BLMailingBaseFilter filter, IServer server);

        /// <summary>
        /// Asks whether to send the mail to the filter's users right away or to view the list: only
        /// View loads the list; Send opens the list's send dialog instead.
        /// </summary>
        public override bool ApplyFilter(BLBaseFilter filter) {
            using (var form = new MailingApplyFilterForm()) {
                if (form.ShowDialog() != DialogResult.OK) {
                    return false;
                }
                if (!form.Send) {
                    return true;
                }
            }
            SendList((BLMailingBaseFilter) filter, GetTargetServers().First());
            return false;
        }
    }
}
