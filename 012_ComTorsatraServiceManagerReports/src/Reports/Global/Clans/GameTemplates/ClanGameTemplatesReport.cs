/*
 * Builds one read-only row of the clan game template report from a TClanGameTemplateListItem. The
 * status becomes both a display name, looked up in the server dictionary, and an enum made by
 * GameTemplateStatusEnumConverter. The game and limit guids are looked up in name dictionaries,
 * and the stakes are converted and then sorted. The other values are copied or converted from the
 * transport. The CommonCategory properties appear in the order GetOrderProperties gives, and
 * Status keeps the enum for code use.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Common.StakesAnte;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Common.StakesAnte.Transport;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Clans.GameTemplates.Transport;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Clans.GameTemplates
{
	[ClassVersion("1.1")]
	internal class ClanGameTemplatesReport : BLReportBase
	{
		protected ClanGameTemplatesReport(TClanGameTemplateListItem transport, IServer server) : base(transport, server)
		{
			{
				StatusName = TLConverter.GetDictionaryValueByKey("DYID_CLAN_GAME_TEMPLATE_STATUS", transport.status, server);
				var statusConverter = new GameTemplateStatusEnumConverter(Constants.ClanGameTemplateStatuses);
				// The same transport status gives the enum, next to the display name above, so
				// code can compare values instead of text.
				Status = statusConverter.CreateEnum(transport.status.GetBaseGUID());
				var gameGuid = transport.game.GetBaseGUID();
				Game = SessionData.GamesConfig.GetGameTypesDictionary()[gameGuid];
				var limitNames = ServerDictionaries.GetDictionary("DYID_POKER_GAME_TYPE_ABBR");
				// Each limit guid is swapped for its abbreviation from the poker game type
				// dictionary, so the list holds names, not ids.
				Limits = transport.limits.GetBaseGuidList()
					.Select(limit => limitNames[limit])
					.ToList();
				// Sorted ascending by LowStake, so stakes that arrive as 5/10 then 1/2 are listed
				// as 1/2 then 5/10.
				Stakes = transport.stakes.Select(stake => stake.Create())
					.OrderBy(stake => stake.LowStake)
					.ToList();
			}
			BuyIn = transport.buyIn.Create();
			Seats = transport.seats.GetCommaSeparatedString();
			RakeStructure = transport.rakeStructureName;
			UacRule = transport.uacRuleName;
		}

		/// <summary>
		/// Leaves every property unset.
		/// </summary>
		protected ClanGameTemplatesReport()
		{
		}

		[CommonCategory]
		[DisplayText("Status")]
		public string StatusName { get; }
		[CommonCategory]
		public string Game { get; }
		[CommonCategory]
		public IReadOnlyList<string> Limits { get; }
		[CommonCategory]
		public IReadOnlyList<PokerStakes> Stakes { get; }
		[CommonCategory]
		[DisplayText("Buy-in")]
		public BuyIn BuyIn { get; }
		[CommonCategory]
		public string Seats { get; }
		[CommonCategory]
		[DisplayText("Rake structure")]
		public string RakeStructure { get; }
		[CommonCategory]
		[DisplayText("UAC rule")]
		public string UacRule { get; }

		/// <summary>
		/// Has no CommonCategory attribute and is not in the order list.
		/// </summary>
		public GameTemplateStatus Status { get; }

		public override string GetCaption() => "Game template";

		public override string[] GetOrderProperties() => new[]
			{
				"StatusName",
				"Game",
				"Limits",
				"Stakes",
				"BuyIn",
				"Seats",
				"RakeStructure",
				"UacRule"
			};
	}
}
