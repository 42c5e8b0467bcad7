using System;

using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Sucpicious.PlayerIPs
{
	[ClassVersion("1.2")]
	internal class BLPlayerIPs : BLReportBase
	{
		private readonly int casinoSessions;

		private readonly String ip;

		private readonly DateTime lastUsed;

		private readonly String location;

		private readonly int logins;

		private readonly String playerLogin;

		private readonly int pokerSessions;

		private readonly int pokerSitNGos;

		private readonly int pokerTournaments;

		private readonly int total;

		private readonly int pokerWindfalls;

		private readonly int chinesePokerSessions;

		private readonly int chinesePokerSiNGos;

		private readonly int chinesePokerTournaments;

		private readonly int chinesePokerWindfalls;

		
		public BLPlayerIPs(TPlayerIp transport, BizLogic.IServer server) : base(transport, server)
		{
			this.casinoSessions = transport.casinoSessions;
			this.ip = transport.ip;
			this.lastUsed = BizLogic.TLConverterBase.GetDateTime(transport.lastUsed);
			this.location = transport.location;
			this.logins = transport.logins;
			this.playerLogin = transport.playerLogin;
			this.pokerSessions = transport.pokerSessions;
			this.pokerSitNGos = transport.pokerSitNGos;
			this.pokerTournaments = transport.pokerTournaments;
			this.pokerWindfalls = transport.pokerWindfalls;
			this.chinesePokerSessions = transport.chinesePokerSessions;
			this.chinesePokerSiNGos = transport.chinesePokerSitNGos;
			this.chinesePokerTournaments = transport.chinesePokerTournaments;
			this.chinesePokerWindfalls = transport.chinesePokerWindfalls;

			this.total = this.logins + this.casinoSessions + this.pokerSessions + this.pokerSitNGos + this.pokerTournaments + this.pokerWindfalls + this.chinesePokerSessions + this.chinesePokerSiNGos + this.chinesePokerTournaments + this.chinesePokerWindfalls;
		}

		protected BLPlayerIPs()
		{
		}

		[CommonCategory]
		[DisplayText("Casino sessions")]
		[Feature(FeatureKeys.CASINO_GAMES)]
		public int CasinoSessions
		{
			get
			{
				return this.casinoSessions;
			}
		}

		[CommonCategory]
		[DisplayText("IP address")]
		public String Ip
		{
			get
			{
				return this.ip;
			}
		}
		
		[CommonCategory]
		[DisplayText("Last used")]
		[DisplayFormatString("G")]
		public DateTime LastUsed
		{
			get
			{
				return this.lastUsed;
			}
		}
		
		[CommonCategory]
		[DisplayText("Location")]
		public String Location
		{
			get
			{
				return this.location;
			}
		}
		
		[CommonCategory]
		[DisplayText("Logins")]
		public int Logins
		{
			get
			{
				return this.logins;
			}
		}
		
		[CommonCategory]
		[DisplayText("Player")]
		public String PlayerLogin
		{
			get
			{
				return this.playerLogin;
			}
		}
		
		[CommonCategory]
		[DisplayText("Poker sessions")]
		[Feature(FeatureKeys.POKER_RING_GAMES)]
		public int PokerSessions
		{
			get
			{
				return this.pokerSessions;
			}
		}

		[CommonCategory]
		[DisplayText("Poker sit'n'gos")]
		[Feature(FeatureKeys.POKER_TOURNAMENTS)]
		public int PokerSitNGos
		{
			get
			{
				return this.pokerSitNGos;
			}
		}
		
		[CommonCategory]
		[DisplayText("Poker tournaments")]
		[Feature(FeatureKeys.POKER_TOURNAMENTS)]
		public int PokerTournaments
		{
			get
			{
				return this.pokerTournaments;
			}
		}
		
		[CommonCategory]
		[DisplayText("Total")]
		public int Total
		{
			get
			{
				return this.total;
			}
		}

		[CommonCategory]
		[DisplayText("Poker windfalls")]
		[Feature(FeatureKeys.WINDFALL)]
		public int PokerWindfalls
		{
			get
			{
				return this.pokerWindfalls;
			}
		}

		[CommonCategory]
		[DisplayText("Chinese poker sessions")]
		[Feature(FeatureKeys.CHINESE_POKER_RING_GAMES)]
		public int ChinesePokerSessions
		{
			get
			{
				return this.chinesePokerSessions;
			}
		}		

		[CommonCategory]
		[DisplayText("Chinese poker sit'n'gos")]
		[Feature(FeatureKeys.CHINESE_POKER_TOURNAMENTS)]
		public int ChinesePokerSiNGos
		{
			get
			{
				return this.chinesePokerSiNGos;
			}
		}

		[CommonCategory]
		[DisplayText("Chinese poker tournaments")]
		[Feature(FeatureKeys.CHINESE_POKER_TOURNAMENTS)]
		public int ChinesePokerTournaments
		{
			get
			{
				return this.chinesePokerTournaments;
			}
		}

		[CommonCategory]
		[DisplayText("Chinese poker windfalls")]
		[Feature(FeatureKeys.CHINESE_POKER_TOURNAMENTS)]
		public int ChinesePokerWindfalls
		{
			get
			{
				return this.chinesePokerWindfalls;
			}
		}

		public override string[] GetOrderProperties()
		{
			return new string[] { 
				"PlayerLogin", "Ip", "Location", "LastUsed", "Total", 
				"Logins", "PokerSessions", "PokerSitNGos", "PokerWindfalls", "PokerTournaments", 
				"ChinesePokerSessions", "ChinesePokerSiNGos", "ChinesePokerTournaments", "ChinesePokerWindfalls", "CasinoSessions"};
		}

		public override string GetCaption()
		{
			return "Player IPs";
		}

	}
}
