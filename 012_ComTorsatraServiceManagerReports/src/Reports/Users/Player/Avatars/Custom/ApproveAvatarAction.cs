/*
 * Approves custom avatars selected in a report. The action is enabled only when every selected row
 * is a custom avatar in Awaiting or Rejected status. It then sends the Approved status through the
 * shared base Execute. The status Guids come from the session constants cached for the server.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Additional;
using System;
using System.Collections.Generic;
using System.Linq;
using ServerConstants = Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Avatars.Custom;

internal class ApproveAvatarAction : ApproveRejectAvatarAction
{
	public override string GetCaption()
	{
		return "Approve avatar";
	}

	protected override string Permission => "Approve avatar";

	protected override bool CheckState(IList<BLBase> selectedObjects)
	{
		// First needs a non-empty selection; the statuses come from the first object's server.
		ServerConstants.BLAvatarStatuses avatarStatuses = GetAvatarStatuses(selectedObjects.First().Server);
		// The foreach casts each object to CustomAvatarsReport, so every selected item must be of
		// that type.
		foreach (CustomAvatarsReport item in selectedObjects)
		{
			// A non-custom row, or a status other than Awaiting or Rejected, disables the action
			// for the whole selection.
			if (!item.Custom || (!item.Status.Selected.Equals(avatarStatuses.Awaiting) && !item.Status.Selected.Equals(avatarStatuses.Rejected)))
			{
				return false;
			}
		}
		return true;
	}

	private static ServerConstants.BLAvatarStatuses GetAvatarStatuses(IServer server)
	{
		return SessionDataCache.Instance[server].Constants.AvatarStatuses;
	}

	protected override void Execute(IList<BLBase> selectedObjects, IServer server)
	{
		// Passes the Approved status Guid and the confirmation text for the shared
		// confirm-and-send step.
		Execute(selectedObjects, server, GetAvatarStatuses(server).Approved, Resources.Q_AVATARS_ARE_GOING_TO_BE_APPROVED);
	}
}
