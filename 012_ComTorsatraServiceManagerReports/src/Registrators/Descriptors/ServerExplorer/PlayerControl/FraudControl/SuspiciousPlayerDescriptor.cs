/*
 * Lists suspicious players, loaded by GET_SUSPICIOUS_PLAYERS as BLSuspiciousPlayer rows and
 * narrowed by BLSuspiciousPlayersFilter. VisibleFilter is left at its ReportDescriptor value. Its
 * action tree holds lock, restrict and unlock actions in that order.
 */
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.SummaryInfo.Status;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Sucpicious.SuspiciousPlayers;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using System;
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.PlayerControl.FraudControl
{
	public class SuspiciousPlayerDescriptor : ReportDescriptor, ITreeConfigReportItem
	{
		public override string Title => "Suspicious players";

		public override MethodId LoadingMethodId => MethodIdCM.GET_SUSPICIOUS_PLAYERS;

		public override Type TargetObjectType => typeof(BLSuspiciousPlayer);

		public override Type FilterReportType => typeof(BLSuspiciousPlayersFilter);

		public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Suspicious players");

		/// <summary>
		/// OpenExplorerAction is named only by type and is not one of the three ActionTree entries
		/// below.
		/// </summary>
		public override Type DefaultActionType => typeof(OpenExplorerAction);

		public override IList<ITreeConfigActionItem> ActionTree => new ITreeConfigActionItem[3]
		{
			new LockPlayerAction(),
			new RestrictPlayerAction(),
			new UnlockPlayerAction()
		};
	}
}
