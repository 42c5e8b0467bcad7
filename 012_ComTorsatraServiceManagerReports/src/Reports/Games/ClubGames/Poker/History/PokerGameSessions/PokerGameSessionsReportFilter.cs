/*
 * Concrete filter for poker game session reports. It adds game and table-attribute selection on
 * top of GameSessionsReportFilter and produces the transport object. GetTransport first creates a
 * TPokerGameSessionsFilter holding the game names and the attribute states. The game names are
 * narrowed by the ids selected in the inherited Wallets filter. Then the inherited InitFilter
 * fills the remaining criteria, and the same object is returned.
 */
using System;
using System.Linq;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Attributes;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Attributes.AttributeThreeStateGroupedFilter;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.PokerGameSessions
{
	[Serializable]
	[Paging]
	[ClassVersion("1.17")]
	class PokerGameSessionsReportFilter : GameSessionsReportFilter
	{
		/// <summary>
		/// The group selector sits on this explicit field rather than on an auto-property backing
		/// field. It limits the attribute groups to Gameplay, Seats, OfcFantasy and Other.
		/// </summary>
		[PokerTableGroupSelector(
			PokerTableAttributeGroup.Gameplay,
			PokerTableAttributeGroup.Seats,
			PokerTableAttributeGroup.OfcFantasy,
			PokerTableAttributeGroup.Other)]
		private PokerTableGroupAttributesMultiSelector attributes;

		protected PokerGameSessionsReportFilter()
		{
		}

		protected PokerGameSessionsReportFilter(IServer server)
			: base(server)
		{
		}

		protected PokerGameSessionsReportFilter(SerializationInfo si, StreamingContext ctx)
			: base(si, ctx)
		{
		}

		[FilterCategory]
		[DisplayText("Game")]
		public PokerChineseGamesMultiSelector Games { get; set; }

		[FilterCategory]
		[DisplayText("Attributes")]
		public PokerTableGroupAttributesMultiSelector Attributes
		{
			get
			{
				return attributes;
			}

			set
			{
				attributes = value;
			}
		}

		/// <summary>
		/// Games, Wallets and attributes are dereferenced here, so each must be set before this
		/// call. The return value of InitFilter is ignored, and the object built here is returned.
		/// </summary>
		public override object GetTransport()
		{
			var filter = new TPokerGameSessionsFilter
			{
				gameNames = Games.GetGameNames(Wallets.GetSelectedIds()).ToArray(),
				attributes = TLConverter.PrepareAttributeStates(attributes.States)
			};
			InitFilter(filter);
			return filter;
		}

		/// <summary>
		/// Lists Face and the PlayerNickname, PlayerLogin and PlayerShortId filters but not the
		/// Opponent ones; the player variant does the reverse.
		/// </summary>
		public override string[] GetOrderProperties()
		{
			return new[]
			{
				"StartDate",
				"FinishDate",
				"Face",
				"Wallets",
				"Games",
				"HighStakes",
				"TableNameMask",
				"Attributes",
				"Tags",
				"JackpotName",
				"Hand",
                "PlayerNickname",
                "PlayerLogin",
                "PlayerShortId",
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
