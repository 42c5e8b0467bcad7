/*
 * Limits the ban/unban action to rows whose ban type is a tournament ban or a tournament kick;
 * subclasses still supply the view model.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.FraudControl.BanList;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.FraudControl.BanList {
	abstract class BanUnbanInTournamentBansListAction : BaseBanUnbanBansListAction {
		protected override BLBaseGUID[] GetCorrectBanTypes(BLBanTypes constants) => new[] {
			constants.BanInTournament,
			constants.KickFromTournament
		};
	}
}
