/*
 * Base for actions on several selected ban list rows. CheckState treats every selected row as
 * IDataForBunUnbanAction and reads ban constants from the first row's server. It requires every
 * row's type to be in the subclass's list and, by default, at least one row to be active. Execute
 * opens a BanWindow built from the subclass view model and a BanUnbanService for the given server.
 * GetLatestBan picks the row with the latest unban date.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Ban;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.FraudControl.BanList;
using Com.Torsatra.ServiceManager.ReportsBase;
using BanWindow = Com.Torsatra.ServiceManager.Reports.Reports.Global.Ban.BanWindow;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.FraudControl.BanList {
	abstract class BaseBanUnbanBansListAction : MultiSelectionReportAction {
		protected abstract BLBaseGUID[] GetCorrectBanTypes(BLBanTypes constants);

		protected abstract BaseBanViewModel GetViewModel(IEnumerable<IDataForBunUnbanAction> sessions, BanUnbanService service);

		protected override bool CheckState(IList<BLBase> selectedObjects) {
			// A selected row not implementing IDataForBunUnbanAction throws InvalidCastException.
			// An empty selection makes First below throw.
			var sessions = selectedObjects.Cast<IDataForBunUnbanAction>().ToList();
			// Constants come only from the first row's server, and every row is checked against
			// them.
			var server = sessions.First().Server;
			var constants = SessionDataCache.Instance[server].Constants;
			var banTypes = GetCorrectBanTypes(constants.BanTypes);
			var activeStatus = constants.BanStatuses.Active;
			foreach (var session in sessions) {
				if (!banTypes.Contains(session.BanInfo.Type)) {
					return false;
				}
			}

			return IsBanStatusesCorrect(sessions, activeStatus);
		}

		protected override void Execute(IList<BLBase> selectedObjects, IServer server) {
			var sessions = selectedObjects.Cast<IDataForBunUnbanAction>().ToList();
			var dataService = new BanUnbanService(server);
			var banWindow = new BanWindow(GetViewModel(sessions, dataService));

			banWindow.Show();
		}

		/// <summary>
		/// Returns true as soon as one ban is active, so a mix of active and ended bans passes.
		/// </summary>
		protected virtual bool IsBanStatusesCorrect(IEnumerable<IDataForBunUnbanAction> bans, BLBaseGUID activeStatus) {
			foreach (var ban in bans) {
				if (ban.BanInfo.Status.Equals(activeStatus)) {
					return true;
				}
			}

			return false;
		}

		protected IDataForBunUnbanAction GetLatestBan(IEnumerable<IDataForBunUnbanAction> groupedBans) {
			// Example: unban dates on the 1st and the 3rd select the row dated the 3rd.
			var latestDate = groupedBans.Select(group => group.BanInfo.UnbanDate).Max();

			// With equal latest dates, the first such row in sequence order is returned.
			return groupedBans.First(group => group.BanInfo.UnbanDate == latestDate);
		}
	}
}
