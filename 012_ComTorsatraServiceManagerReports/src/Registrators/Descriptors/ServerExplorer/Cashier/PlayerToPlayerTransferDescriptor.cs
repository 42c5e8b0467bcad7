/*
 * Describes the P2P transfers report, which loads BLPlayerToPlayerTransfer rows through
 * GET_COMMON_PLAYER_TRANSFERS with a BLCommonPlayerTransfersFilter. Approving a transfer is the
 * default action and the first action, and cancelling is placed after a separator.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.P2PTransfers.PlayerToPlayerTransfer;
namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.Cashier
{
	public class PlayerToPlayerTransferDescriptor : ReportDescriptor, ITreeConfigReportItem
	{
		public override string Title
		{
			get
			{
				return "P2P transfers";
			}
		}

		public override MethodId LoadingMethodId
		{
			get
			{
				return MethodIdCM.GET_COMMON_PLAYER_TRANSFERS;
			}
		}

		public override Type TargetObjectType
		{
			get
			{
				return typeof(BLPlayerToPlayerTransfer);
			}
		}

		public override Type FilterReportType
		{
			get
			{
				return typeof(BLCommonPlayerTransfersFilter);
			}
		}

		public override PermissionsInfo PermissionsInfo
		{
			get
			{
				return new PermissionsInfo("P2P transfers (Server Explorer)");
			}
		}

		public override Type DefaultActionType
		{
			get
			{
				return typeof(ApproveP2PTransferAction);
			}
		}

		public override IList<ITreeConfigActionItem> ActionTree
		{
			get
			{
				// Three entries are built fresh on each read. The separator sits between approve
				// and cancel, so reordering the entries changes which side of it each action falls
				// on.
				return new ITreeConfigActionItem[3]
				{
					new ApproveP2PTransferAction(),
					new ActionSeparator(),
					new CancelP2PTransferAction()
				};
			}
		}
	}
}
