/*
 * Report row for one casino games-list entry, built from a transport item. It copies the face and
 * the total game count, turns the optional image list into ImageContent items, and pairs the
 * item's name with a list type resolved through the session's GUID constants. GetOrderProperties
 * sets the column order, and Face is the grouping key.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.CasinoGamesAppearance.Transport;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.CasinoGamesAppearance
{
	[ClassVersion("1.1")]
	internal class CasinoGameAppearanceReport : BLReportBase
	{
		public CasinoGameAppearanceReport()
		{
		}

		public CasinoGameAppearanceReport(IServer server) : base(server)
		{
		}

		public CasinoGameAppearanceReport(TGameClientAppearanceGamesListItem transport, IServer server)
			: base(transport, server)
		{
			// If the base constructor set the error status, the row keeps its default values, and
			// Games and CasinoTab stay null.
			if (StatusState == ObjectStatus.Error)
				return;

			Face = transport.face;
			Total = transport.totalGames;

			// With no images in the transport, Games stays null rather than becoming an empty
			// list.
			if (transport.images != null)
			{
				Games = transport.images.CreateList();
			}

			// The converter maps the transport's type value to the list-type enum using the
			// session's ids; CasinoTabContent then uses that type to decide whether an empty name
			// gets a default caption.
			GameClientAppearanceGamesListType type = new GameClientAppearanceGamesListTypeEnumConverter(SessionData.Constants.GameClientAppearanceGamesListTypeId).CreateEnum(transport.type);

			CasinoTab = new CasinoTabContent(transport.name, type);
		}

		[CommonCategory]
		[DisplayText("Face")]
		[GroupBy(0)]
		public string Face { get; }

		[CommonCategory]
		[DisplayText("Casino tab")]
		public CasinoTabContent CasinoTab { get; }

		[CommonCategory]
		[DisplayText("Total")]
		public int Total { get; set; }

		[CommonCategory]
		[DisplayText("Games")]
		public IReadOnlyList<ImageContent> Games { get; }

		public override string GetCaption() => "Casino games appearance";

		public override string[] GetOrderProperties() => new[]
		{
			nameof(Face),
			nameof(CasinoTab),
			nameof(Total),
			nameof(Games)
		};
	}
}
