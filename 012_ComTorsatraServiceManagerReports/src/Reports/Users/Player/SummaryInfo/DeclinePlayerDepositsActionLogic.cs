/*
 * Shared by the decline-on and decline-off actions: it picks the matching question, asks it, and
 * only on Yes sends SET_DECLINE_DEPOSITS with the decline flag and every given id in one call.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Properties;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.SummaryInfo
{
	internal class DeclinePlayerDepositsActionLogic
	{
		public void Call(ICollection<BLBaseGUID> playerIds, bool decline, IServer server)
		{
			string question = decline ? Resources.QUESTION_DECLINE_ON : Resources.QUESTION_DECLINE_OFF;

			// Any dialog result other than Yes ends here with no server call.
			if (MessageHelper.ShowQuestionMessage(question) != DialogResult.Yes)
			{
				return;
			}

			SimplifiedServiceCall.AsyncCall(MethodIdCM.SET_DECLINE_DEPOSITS, server, decline, TLConverter.PrepareGUIDArray(playerIds));
		}
	}
}
