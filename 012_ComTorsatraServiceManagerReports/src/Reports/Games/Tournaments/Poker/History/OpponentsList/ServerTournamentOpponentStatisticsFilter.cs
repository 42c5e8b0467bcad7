/*
 * Filter for the server-wide opponents report. It shows the base class's protected Login and
 * Nickname upload data as the Players and Nicknames fields, so these values reach the transport
 * through the base GetTransport. It also sets the order of the filter fields. Serialization passes
 * through the base constructors.
 */
using System;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.UploadFilter;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.OpponentsList
{
	[Serializable, Paging, ClassVersion("1.0")]
	class ServerTournamentOpponentStatisticsFilter : TournamentOpponentStatisticsFilter
	{
		public ServerTournamentOpponentStatisticsFilter()
		{
		}

		public ServerTournamentOpponentStatisticsFilter(IServer server)
		: base(server)
		{
		}

		public ServerTournamentOpponentStatisticsFilter(SerializationInfo si, StreamingContext ctx)
		: base(si, ctx)
		{
		}

		/// <summary>
		/// Reads and writes the same storage as Login. A value set here is what the base class
		/// sends as playerLogin.
		/// </summary>
		[FilterCategory, DisplayText("Players"), EditMaskString(EditMaskKeys.Login | EditMaskKeys.Numeric), UploadFilterDataText("logins")]
		public UploadFilterData<string> Players
		{
			get => Login;
			set => Login = value;
		}

		[FilterCategory, DisplayText("Nicknames"), EditMaskString(EditMaskKeys.Login | EditMaskKeys.Numeric), UploadFilterDataText("nicknames")]
		public UploadFilterData<string> Nicknames
		{
			get => Nickname;
			set => Nickname = value;
		}

		/// <summary>
		/// Each name must match a property name. Players and Nicknames take the place that the
		/// per-player variant gives to Opponent and OppNickname.
		/// </summary>
		public override string[] GetOrderProperties()
		{
			return new[]
			    {
			        "DatePeriod", "Wallets", "GameType",
			        "Players", "Nicknames",
			        "GamesTogether",
			        "RoiPositive", "RoiImproved", "CollectiveRoiImproved", "SameIp", "SameCountry", "RegisteredSimultaneously"
			    };
		}
	}
}
