/*
 * Filter for the per-player opponents report. It shows the base class's protected Login and
 * Nickname upload data as the Opponent and OppNickname fields, so these values reach the transport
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
	class PlayerTournamentOpponentStatisticsFilter : TournamentOpponentStatisticsFilter
	{
		public PlayerTournamentOpponentStatisticsFilter()
		{
		}

		public PlayerTournamentOpponentStatisticsFilter(IServer server)
		: base(server)
		{
		}

		public PlayerTournamentOpponentStatisticsFilter(SerializationInfo si, StreamingContext ctx)
		: base(si, ctx)
		{
		}

		/// <summary>
		/// Reads and writes the same storage as Login. A value set here is what the base class
		/// sends as playerLogin.
		/// </summary>
		[FilterCategory, DisplayText("Opponent"), EditMaskString(EditMaskKeys.Login | EditMaskKeys.Numeric), UploadFilterDataText("logins")]
		public UploadFilterData<string> Opponent
		{
			get => Login;
			set => Login = value;
		}

		[FilterCategory, DisplayText("Opp nickname"), EditMaskString(EditMaskKeys.Login | EditMaskKeys.Numeric), UploadFilterDataText("nicknames")]
		public UploadFilterData<string> OppNickname
		{
			get => Nickname;
			set => Nickname = value;
		}

		/// <summary>
		/// Each name must match a property name. Opponent and OppNickname take the place that the
		/// server variant gives to Players and Nicknames.
		/// </summary>
		public override string[] GetOrderProperties()
		{
			return new []
			    {
			        "DatePeriod", "Wallets", "GameType",
			        "Opponent", "OppNickname",
			        "GamesTogether",
			        "RoiPositive", "RoiImproved", "CollectiveRoiImproved", "SameIp", "SameCountry", "RegisteredSimultaneously"
			    };
		}
	}
}
