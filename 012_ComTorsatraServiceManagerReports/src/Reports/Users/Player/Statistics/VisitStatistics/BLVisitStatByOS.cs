/*
 * Visit statistics row broken down by operating system. The constructor copies one visit count per
 * OS from the transport after BLVisitStat sets the shared fields, and GetOrderProperties places
 * those counts between TotalVisits and LastVisit.
 */
using Com.Torsatra.ServiceManager.BaseUI;

using Com.Torsatra.ServiceManager.BizLogic;

using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Statistics.VisitStatistics
{
	[ClassVersion("1.3")]
	internal class BLVisitStatByOS : BLVisitStat
	{
		/// <summary>
		/// Leaves every OS count at 0.
		/// </summary>
		protected BLVisitStatByOS()
		{
		}

		public BLVisitStatByOS(TVisitStat transport, IServer server)
			: base(transport, server)
		{
			Android = transport.androidVisits;
			ChromeOs = transport.chromeOsVisits;
			Ios = transport.iosVisits;
			Linux = transport.linuxVisits;
			Mac = transport.macVisits;
			Other = transport.otherOsVisits;
			Windows = transport.windowsVisits;
		}

		/// <summary>
		/// Unlike the per-client counts in BLVisitStatByClient, the OS counts carry no Summary or
		/// Feature attribute.
		/// </summary>
		[CommonCategory]
		[DisplayText("Android")]
		public long Android { get; private set; }

		[CommonCategory]
		[DisplayText("Chrome OS")]
		public long ChromeOs { get; private set; }

		[CommonCategory]
		[DisplayText("iOS")]
		public long Ios { get; private set; }

		[CommonCategory]
		[DisplayText("Linux")]
		public long Linux { get; private set; }

		[CommonCategory]
		[DisplayText("Mac")]
		public long Mac { get; private set; }

		[CommonCategory]
		[DisplayText("Other OS")]
		public long Other { get; private set; }

		[CommonCategory]
		[DisplayText("Windows")]
		public long Windows { get; private set; }

		/// <summary>
		/// The strings must match property names exactly, and Other is listed last among the OS
		/// columns.
		/// </summary>
		public override string[] GetOrderProperties()
		{
			return new[]
			{
				"ShortId", "PlayerAccount", "NickName", "Network", "Trusted", "TotalVisits",
				"Windows", "Linux", "Mac", "Android", "Ios", "ChromeOs", "Other",
				"LastVisit",
			};
		}
	}
}
