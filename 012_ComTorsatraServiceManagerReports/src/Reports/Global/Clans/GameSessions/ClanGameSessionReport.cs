/*
 * Adds clan data to the poker game session report and its filters. ClanGameSessionReport extends
 * the poker session row with a link to the clan read from the transport, and with a Currency
 * column taken from MoneyType. The base clan filter writes a clan text mask into machineOwner, the
 * ForClan subclass also writes a guid list into machineOwnerGuids, and the player filter changes
 * only the field order. Each InitFilter sets its own fields and then calls its base, so one
 * transport filter gathers the settings of every level. GetOrderProperties names the properties
 * each class shows and their order.
 */
using System;
using System.Linq.Expressions;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.CurrencyFilter;
using Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.PokerGameSessions;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Clans.GameSessions
{
	[ClassVersion("1.4")]
	class ClanGameSessionReport : PokerGameSessionReport
	{
		/// <summary>
		/// Leaves Clan unset.
		/// </summary>
		protected ClanGameSessionReport()
		{
		}
		protected ClanGameSessionReport(TPokerSession transport, IServer server)
			: base(transport, server)
		{
			// The clan initiator from the transport is wrapped in an InitiatorExplorerLink, and
			// the ShowLinkButton attribute displays it with a link button.
			var clan = TLConverter.GetInitiator(transport.clan);
			Clan = new InitiatorExplorerLink(clan, server);
		}

		[CommonCategory]
		[ShowLinkButton]
		public LinkValue Clan { get; }

		[CommonCategory]
		[DisplayText("Currency")]
		[FeatureNot(FeatureKeys.CGCLUBS_SPECIFIC)]
		public string Currency => MoneyType;

		/// <summary>
		/// Column order by property name. Each name must match a property here or in the base
		/// report; for example, Clan and Currency are the two declared above.
		/// </summary>
		public override string[] GetOrderProperties() => new[]
			{
				"SessionId",
				"Clan",
				"UserLoginLink",
				"PlayerNickname",
				"StartDate",
				"FinishDate",
				"ElapsedTime",
				"Currency",
				"GameType",
				"StakesAnte",
				"TableName",
				"Hands",
				"Rake",
				"JackpotFee",
				"Comppoints",
				"InitialBalance",
				"BuyIn",
				"Bets",
				"Win",
				"PayOff",
				"ClosingBalance",
				"IsSessionClosed",
				"IpAddresses",
				"LoginDeviceIds",
				"Clients",
				"OperatingSystems",
				"UserAgents"
			};
	}

	[Serializable]
	[ClassVersion("1.1")]
	[Paging]
	class ClanGameSessionReportFilter : PokerGameSessionsReportFilter
	{
		protected ClanGameSessionReportFilter()
		{
		}
		/// <summary>
		/// The deserializing constructor below passes to the base, so a serialized filter is
		/// restored through the parent chain.
		/// </summary>
		protected ClanGameSessionReportFilter(IServer server) :
			base(server)
		{
		}
		protected ClanGameSessionReportFilter(SerializationInfo si, StreamingContext ctx) : base(si, ctx)
		{
		}

		[FilterCategory]
		[DisplayText("Clan")]
		[EditMaskString(EditMaskKeys.Any_KeyWithXIsAny)]
		public string Clan { get; set; }
		
		[FilterCategory]
		[DisplayText("Currency")]
		[FeatureNot(FeatureKeys.CGCLUBS_SPECIFIC)]
		public WalletGroupedMultiSelector Currency
		{
			get { return Wallets; }
			set { Wallets = value; }
		}

		protected override TBaseFilter InitFilter(TBaseFilter baseFilter)
        {
			var filter = (TPokerGameSessionsFilter)baseFilter;
			// The clan mask is written before base.InitFilter fills the rest of the same transport
			// filter.
			filter.machineOwner = Clan.PrepareString();
			return base.InitFilter(baseFilter);
		}

		public override string[] GetOrderProperties() => new[]
			{
				"StartDate",
				"FinishDate",
				"Currency",
				"Games",
				"HighStake",
				"Clan",
				"PlayerNickname",
				"PlayerLogin",
				"TableNameMask",
				"Hand",
				"Rake",
				"GameSessionId",
				"Status",
				"CaptchaResult",
				"WasBanned",
				"IpAddress",
				"LoginDeviceIds",
				"Clients",
				"OperatingSystems"
			};
	}

	[Serializable]
	[ClassVersion("1.0")]
	[Paging]
	class ClanGameSessionReportFilterForClan : ClanGameSessionReportFilter, IGUIDListFilter
	{
		protected ClanGameSessionReportFilterForClan()
		{
		}
		protected ClanGameSessionReportFilterForClan(IServer server) :
			base(server)
		{
		}
		protected ClanGameSessionReportFilterForClan(SerializationInfo si, StreamingContext ctx) : base(si, ctx)
		{
		}

		/// <summary>
		/// Clan guids for this filter, set through IGUIDListFilter.
		/// </summary>
		public BLGUIDList Ids { get; set; }

		protected override TBaseFilter InitFilter(TBaseFilter baseFilter)
		{
			var filter = (TPokerGameSessionsFilter)baseFilter;
			// After the guid list is set, the base call still writes the Clan text mask into
			// machineOwner, so both reach the transport filter.
			filter.machineOwnerGuids = Ids.PrepareGUIDArray();
			return base.InitFilter(baseFilter);
		}

		/// <summary>
		/// Clan and Currency are left out, so this filter shows neither field.
		/// </summary>
		public override string[] GetOrderProperties() => new[]
		{
			"StartDate",
			"FinishDate",
			"Games",
			"HighStake",
			"PlayerNickname",
			"PlayerLogin",
			"TableNameMask",
			"Hand",
			"Rake",
			"GameSessionId",
			"Status",
			"CaptchaResult",
			"WasBanned",
			"IpAddress",
			"LoginDeviceIds",
			"Clients",
			"OperatingSystems"
		};
	}

	[Serializable]
	[ClassVersion("1.0")]
	[Paging]
	class PlayerClanGameSessionReportFilter : ClanGameSessionReportFilter
	{
		protected PlayerClanGameSessionReportFilter()
		{
		}
		protected PlayerClanGameSessionReportFilter(IServer server) :
			base(server)
		{
		}
		protected PlayerClanGameSessionReportFilter(SerializationInfo si, StreamingContext ctx) : base(si, ctx)
		{
		}
		
		/// <summary>
		/// Same as the base clan filter order except that opponent nickname and login take the
		/// place of player nickname and login.
		/// </summary>
		public override string[] GetOrderProperties() => new[]
		{
			"StartDate",
			"FinishDate",
			"Currency",
			"Games",
			"HighStake",
			"Clan",
			"OpponentNickname",
			"OpponentLogin",
			"TableNameMask",
			"Hand",
			"Rake",
			"GameSessionId",
			"Status",
			"CaptchaResult",
			"WasBanned",
			"IpAddress",
			"LoginDeviceIds",
			"Clients",
			"OperatingSystems"
		};
	}
}
