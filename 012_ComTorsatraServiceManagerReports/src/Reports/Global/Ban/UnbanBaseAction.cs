/*
 * Base for unban actions. A selected row qualifies only if it has a ban record whose status equals
 * the active-ban status passed in, so rows without a ban record are rejected.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.FraudControl.BanList;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Ban
{
    internal abstract class UnbanBaseAction : BanUnbanBaseAction
    {
        protected override bool IsCorrectData(IDataForBunUnbanAction data, BLBaseGUID activeBanStatus)
        {
            return data.BanInfo != null && data.BanInfo.Status.Equals(activeBanStatus);
        }
    }
}
