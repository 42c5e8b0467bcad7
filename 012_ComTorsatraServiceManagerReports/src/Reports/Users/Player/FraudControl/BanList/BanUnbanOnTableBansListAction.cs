/*
 * Limits the ban/unban action to table bans: the base CheckState accepts only this single type,
 * and subclasses supply the view model.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.FraudControl.BanList;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.FraudControl.BanList {
	abstract class BanUnbanOnTableBansListAction : BaseBanUnbanBansListAction {
		protected override BLBaseGUID[] GetCorrectBanTypes(BLBanTypes constants) => new[] {
			constants.BanOnTable
		};
	}
}
