/*
 * Ban actions are enabled for a selected item only while its session is still open; the active ban
 * status is not used here.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.FraudControl.BanList;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Ban
{
    internal abstract class BanBaseAction : BanUnbanBaseAction
    {
        protected override bool IsCorrectData(IDataForBunUnbanAction data, BLBaseGUID activeBanStatus)
        {
            return !data.IsSessionClosed;
        }
    }
}
