/*
 * Abstract base for rows of the visit statistics report, holding the player and the values common
 * to every breakdown. The transport constructor resolves the player once and copies the total
 * visits, last visit and trusted flag, and subclasses add their own per-client or per-OS counts.
 * Columns derived from the player read the stored object on each access and fall back to null or
 * an empty string when it is absent.
 */
using System;

using Com.Torsatra.ServiceManager.BaseUI;

using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink;

using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Registrators;

using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Statistics.VisitStatistics
{
	internal abstract class BLVisitStat : BLReportBase
	{
		private readonly BLPlayer player;

		/// <summary>
		/// Leaves the player null and the counts at their defaults, which is why every getter that
		/// reads the player guards against null.
		/// </summary>
		protected BLVisitStat()
		{
		}

		protected BLVisitStat(TVisitStat transport, IServer server)
			: base(transport, server)
		{
			// Resolved once here so that ShortId, PlayerAccount, NickName and Network all read the
			// same player object.
			player = TLConverter.GetPlayer(transport.player, server);

			TotalVisits = transport.totalVisits;
			LastVisit = TLConverterBase.GetDateTime(transport.lastVisit);
			Trusted = transport.trusted;
		}

		[CommonCategory]
		[DisplayText("Short ID")]
		[Feature(FeatureKeys.SHORT_ID)]
		public ShortId ShortId
		{
			get { return player?.ShortId; }
		}

		[CommonCategory]
		[DisplayText("Player")]
		[ShowLinkButton]
		public PlayerExplorerLink PlayerAccount
		{
			// A new link object is built on each read.
			get { return player == null ? null : new PlayerExplorerLink(player, player.IdentifyName); }
		}

		[CommonCategory]
		[DisplayText("Total visits")]
		[Summary(SummaryType.Sum)]
		public long TotalVisits { get; private set; }

		[CommonCategory]
		[DisplayText("Nickname")]
		public string NickName
		{
			get { return player == null ? string.Empty : player.NickName; }
		}

		[CommonCategory]
		[DisplayText("Last visit date")]
		[DisplayFormatString("G")]
		public DateTime LastVisit { get; private set; }

		[CommonCategory]
		[DisplayText("Face")]
		public string Network
		{
			get { return player == null ? string.Empty : player.Network; }
		}

		[CommonCategory]
		[DisplayText("Trusted")]
		public bool Trusted { get; private set; }

		/// <summary>
		/// Names the PlayerAccount property as the default explorer, and the string must match that
		/// property name exactly.
		/// </summary>
		public override string DefaultExplorer
		{
			get { return "PlayerAccount"; }
		}

		public override string GetCaption()
		{
			return "Visits Statistics";
		}
	}
}
