/*
 * Opens the captcha history window for a table game session, starting either from a selected
 * player or from a session id and server. Both paths build a CaptchaHistoryTableService and give
 * it, with a fresh form, to a CaptchaHistoryPresenter. The player path passes the player to the
 * service and allows asking for a captcha. The id path passes neither and forwards a captcha id.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.FraudControl.BanList;
using JetBrains.Annotations;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Captcha.History
{
	[UsedImplicitly]
	internal abstract class ViewCaptchaHistoryTableHandAction : ViewCaptchaHistoryAction
	{
		protected static void Execute(BLBaseGUID gameSessionId, IServer server)
		{
			ViewCaptchaHistoryTableActionLogic.Call(gameSessionId, server, null);
		}
	}

	[UsedImplicitly]
	internal abstract class ViewCaptchaHistoryTableSessionAction : ViewCaptchaHistoryAction
	{
		protected override void Execute(BLBase selectedObject)
		{
			// The cast throws InvalidCastException unless the selected object implements
			// IDataForBunUnbanAction.
			var player = (IDataForBunUnbanAction) selectedObject;

			ViewCaptchaHistoryTableActionLogic.Call(player);
		}
	}

	internal static class ViewCaptchaHistoryTableActionLogic
	{
		public static void Call(IDataForBunUnbanAction player)
		{
			var service = new CaptchaHistoryTableService(player.EntityId, player.Server, player);

			Call(service, null, true);
		}

		public static void Call(BLBaseGUID gameSessionId, IServer server, BLBaseGUID captchaId)
		{
			var service = new CaptchaHistoryTableService(gameSessionId, server, null);

			Call(service, captchaId, false);
		}

		/// <summary>
		/// Shared by both entry points; a new form is created for every call.
		/// </summary>
		private static void Call(CaptchaHistoryService service, BLBaseGUID captchaId, bool canAskCaptcha)
		{
			var presenter = new CaptchaHistoryPresenter(new CaptchaHistoryForm(), service, captchaId, canAskCaptcha);

			presenter.Show();
		}
	}
}
