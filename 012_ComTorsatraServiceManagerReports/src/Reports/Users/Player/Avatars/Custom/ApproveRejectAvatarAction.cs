/*
 * Shared confirm-and-send step for the approve and reject avatar actions: it asks once for the
 * whole selection, then sets one status on all of it.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.ReportsBase;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Avatars.Custom;

internal abstract class ApproveRejectAvatarAction : MultiSelectionReportAction
{
	protected void Execute(IList<BLBase> selectedObjects, IServer server, BLBaseGUID status, string messsageFormat)
	{
		int count = selectedObjects.Count;
		// The count fills the message format, e.g. 3 selected fills {0} with 3. Any answer other
		// than No, Cancel included, goes ahead.
		if (MessageHelper.ShowQuestionMessage(string.Format(messsageFormat, count)) != DialogResult.No)
		{
			// One call sends the status Guid together with the Guids of all selected objects.
			SimplifiedServiceCall.AsyncCall(MethodIdCM.SET_CUSTOM_AVATAR_STATUS, server, status, TLConverter.PrepareGUIDArray(selectedObjects));
		}
	}
}
