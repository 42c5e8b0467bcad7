/*
 * Filter for a single player's poker game session history. It inherits every criterion and the
 * transport building from PokerGameSessionsReportFilter and only overrides the property order.
 */
using System;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.PokerGameSessions
{
	[Serializable]
	[Paging]
	[ClassVersion("1.2")]
	class PlayerPokerGameSessionsReportFilter : PokerGameSessionsReportFilter
	{
		protected PlayerPokerGameSessionsReportFilter()
		{
		}

		protected PlayerPokerGameSessionsReportFilter(IServer server)
			: base(server)
		{
		}

		protected PlayerPokerGameSessionsReportFilter(SerializationInfo si, StreamingContext ctx)
			: base(si, ctx)
		{
		}

		/// <summary>
		/// Compared with the parent list, this one drops Face, PlayerNickname, PlayerLogin and
		/// PlayerShortId and adds OpponentNickname and OpponentLogin. LoginDeviceIds appears in
		/// neither list.
		/// </summary>
		public override string[] GetOrderProperties()
		{
			return new[]
			{
				"StartDate",
				"FinishDate",
				"Wallets",
				"Games",
				"HighStakes",
				"TableNameMask",
				"Attributes",
				"Tags",
				"JackpotName",
				"Hand",
				"OpponentNickname",
				"OpponentLogin",
				"WinLoss",
				"Rake",
				"CaptchaResult",
				"ThirdPartySoft",
				"WasBanned",
				"Hud",
				"Statistics",
				"GameSessionId",
				"IpAddress",
				"Clients",
				"OperatingSystems",
				"Status",
			};
		}
	}
}
