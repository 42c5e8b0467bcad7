/*
 * Visit statistics row broken down by client type. The constructor copies one visit count per
 * client from the transport, on top of the common fields already set by BLVisitStat. Each count is
 * a summed column that is shown only when its feature key is enabled, and GetOrderProperties fixes
 * the column sequence.
 */
using Com.Torsatra.ServiceManager.BaseUI;

using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Registrators;

using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Statistics.VisitStatistics
{
	[ClassVersion("1.5")]
	internal class BLVisitStatByClient : BLVisitStat
	{
		/// <summary>
		/// Sets no counts, so every client count stays 0.
		/// </summary>
		protected BLVisitStatByClient()
		{
		}

		/// <summary>
		/// The base constructor runs first, so the player and the shared fields are in place before
		/// the client counts are copied.
		/// </summary>
		public BLVisitStatByClient(TVisitStat transport, IServer server)
			: base(transport, server)
		{
			// Transport fields map one to one onto properties, for example androidClient to
			// Android and webClient to Web.
			Android = transport.androidClient;
			Flash = transport.flashClient;
			Html5Casino = transport.html5Casino;
			Html5Desktop = transport.html5DesktopClient;
			Html5Mobile = transport.html5MobileClient;
			Ios = transport.iosClient;
			Mac = transport.macClient;
			Web = transport.webClient;
			Win32 = transport.win32Client;
		}

		[CommonCategory]
		[DisplayText("Android app")]
		[Summary(SummaryType.Sum)]
		[Feature(FeatureKeys.CLIENT_ANDROID_AIR)]
		public long Android { get; private set; }

		[CommonCategory]
		[DisplayText("Web (Flash)")]
		[Summary(SummaryType.Sum)]
		[Feature(FeatureKeys.CLIENT_WEB_FLASH)]
		public long Flash { get; private set; }

		[CommonCategory]
		[DisplayText("HTML5 casino")]
		[Summary(SummaryType.Sum)]
		[Feature(FeatureKeys.CLIENT_HTML5_CASINO)]
		public long Html5Casino { get; private set; }

		[CommonCategory]
		[DisplayText("Web desktop")]
		[Summary(SummaryType.Sum)]
		[Feature(FeatureKeys.CLIENT_WEB_HTML5)]
		public long Html5Desktop { get; private set; }

		[CommonCategory]
		[DisplayText("Web mobile")]
		[Summary(SummaryType.Sum)]
		[Feature(FeatureKeys.CLIENT_WEB_MOBILE_HTML5)]
		public long Html5Mobile { get; private set; }

		[CommonCategory]
		[DisplayText("iOS app")]
		[Summary(SummaryType.Sum)]
		[Feature(FeatureKeys.CLIENT_IOS_AIR)]
		public long Ios { get; private set; }

		[CommonCategory]
		[DisplayText("macOS app")]
		[Summary(SummaryType.Sum)]
		[Feature(FeatureKeys.CLIENT_MACOS_AIR)]
		public long Mac { get; private set; }

		[CommonCategory]
		[DisplayText("Windows app")]
		[Summary(SummaryType.Sum)]
		[Feature(FeatureKeys.CLIENT_WINDOWS_WIN32)]
		public long Win32 { get; private set; }

		[CommonCategory]
		[DisplayText("Website")]
		[Summary(SummaryType.Sum)]
		[Feature(FeatureKeys.CLIENT_WEBSITE)]
		public long Web { get; private set; }

		/// <summary>
		/// Mixes inherited and own property names. Because they are plain strings, a renamed
		/// property is not caught at compile time. Client columns run from the website and the web
		/// clients, through the desktop and mobile apps, to the HTML5 clients, and all of them come
		/// before LastVisit.
		/// </summary>
		public override string[] GetOrderProperties()
		{
			return new[]
			{
				"ShortId", "PlayerAccount", "NickName", "Network", "Trusted", "TotalVisits",
				"Web", "Flash", "Html5Casino",
				"Win32", "Mac", "Android", "Ios", "Html5Desktop", "Html5Mobile",
				"LastVisit",
			};
		}
	}
}
