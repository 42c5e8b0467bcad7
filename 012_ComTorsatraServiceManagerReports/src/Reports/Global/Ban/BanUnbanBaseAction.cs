/*
 * Base for ban and unban actions. The action is enabled when at least one selected item passes the
 * subclass's IsCorrectData check against the server's active ban status.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.FraudControl.BanList;
using Com.Torsatra.ServiceManager.ReportsBase;
using System.Collections.Generic;
using System.Linq;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Ban
{
    internal abstract class BanUnbanBaseAction : MultiSelectionReportAction
    {
        protected abstract bool IsCorrectData(IDataForBunUnbanAction data, BLBaseGUID activeBanStatus);

        protected override bool CheckState(IList<BLBase> selectedObjects)
        {
            var list = selectedObjects.Cast<IDataForBunUnbanAction>().ToList();

            // First() needs a non-empty selection. The server and active ban status are read from
            // the first item only and used for all items.
            IServer server = list.First().Server;
            BLBaseGUID activeBanStatus = SessionDataCache.Instance[server].Constants.BanStatuses.Active;
            
            foreach (IDataForBunUnbanAction data in list)
            {
                // Stops at the first item that passes, so a mixed selection still enables the
                // action.
                if (IsCorrectData(data, activeBanStatus))
                {
                    return true;
                }
            }

            return false;
        }
    }
}
