using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.MailingList;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Tools.PlayerMailingList
{
	/// <summary>
	/// Passes the Player user type to the base so the shared mailing logic targets players.
	/// </summary>
	class PlayersMailingListActionLogic : BaseUserMailingListActionLogic
	{
		public PlayersMailingListActionLogic(IMailingListFilter filter, IServer server)
			: base(filter, SessionDataCache.Instance[server].Constants.UserTypes.Player, server)
		{
		}

		protected override void Send()
		{
			// Only the filter transport is sent; SendCompleted runs when the asynchronous call
			// finishes.
			SimplifiedServiceCall.AsyncCall(MethodIdCM.SEND_MAIL, server,
				new object[] { filter.CreateTransport() }, SendCompleted);
		}
	}
}
