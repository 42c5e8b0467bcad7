/*
 * Holds the user's criteria for the per-player windfall history report and turns them into a
 * TPokerWindfallPlayerHistoryFilter for the transport layer. UI-bound properties read and write
 * private selector fields, and attributes on those fields configure which dictionary each selector
 * loads and its defaults. GetTransport creates the transport object and InitFilter fills the
 * player-level criteria before handing the object to the base InitFilter for the inherited ones.
 * The class is serializable, but the player ID list is excluded and can only be set through
 * IGUIDListFilter.Ids.
 */
using System;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.SessionStatistics;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Windfall.History
{
	[Serializable()]
	[Paging]
	[ClassVersion("1.14")]
	internal class BLPlayerPokerWindfallHistoryFilter : BLPokerWindfallHistoryFilter, IGUIDListFilter
	{
		public BLPlayerPokerWindfallHistoryFilter(IServer server) : base(server)
		{
		}

		protected BLPlayerPokerWindfallHistoryFilter(SerializationInfo si, StreamingContext ctx) : base(si, ctx)
		{
		}

		[FilterCategory()]
		[DisplayText("OS")]
		public ListSelector OperatingSystems
		{
			get
			{
				return operatingSystems;
			}
			set
			{
				operatingSystems = value;
			}
		}

		[FilterCategory()]
		[DisplayText("IP address")]
		[EditMaskString(EditMaskKeys.Ip)]
		[InPlaceValidation]
		public string IpAddress
		{
			get
			{
				return ipAddress;
			}
			set
			{
				ipAddress = value;
			}
		}

		[FilterCategory()]
		[DisplayText("Device ID")]
		[EditMaskString(EditMaskKeys.LoginDeviceId)]
		public string LoginDeviceIds
		{
			get
			{
				// The field holds a single GUID, so the text shown and entered is round-tripped
				// through BLHelper's short-string conversion.
				return BLHelper.GuidToShortString(loginDeviceIds);
			}
			set
			{
				loginDeviceIds = BLHelper.StringToGuid(value);
			}
		}

		[FilterCategory()]
		[DisplayText("Clients")]
		public SessionClientSelector Clients
		{
			get
			{
				return clients;
			}
			set
			{
				clients = value;
			}
		}

		[FilterCategory()]
		[DisplayText("Status")]
		public ListSelector TournamentPlayerStatus
		{
			get
			{
				return tournamentPlayerStatus;
			}
			set
			{
				tournamentPlayerStatus = value;
			}
		}

		/// <summary>
		/// Bound to the inherited statuses field rather than a field declared here.
		/// </summary>
		[FilterCategory()]
		[DisplayText("Windfall status")]
		public ListSelector WindfallStatus
		{
			get
			{
				return statuses;
			}
			set
			{
				statuses = value;
			}
		}

		[FilterCategory()]
		[DisplayText("Was banned")]
		public BooleanSelector WasBanned
		{
			get
			{
				return wasBanned;
			}
			set
			{
				wasBanned = value;
			}
		}

		[FilterCategory()]
		[DisplayText("HUD")]
		[ToggleSwitch]
		[Feature(FeatureKeys.HUD)]
		public bool Hud
		{
			get; set;
		}

		[FilterCategory()]
		[DisplayText("Show statistics")]
		public SessionStatisticsFilter Statistics
		{
			get; set;
		}

		[FilterCategory()]
		[DisplayText("CAPTCHA")]
		public ListSelector CaptchaResult
		{
			get
			{
				return captchaResult;
			}
			set
			{
				captchaResult = value;
			}
		}

		[FilterCategory()]
		[DisplayText("3rd-party soft")]
		public ThirdPartySoftSelector ThirdPartySoft
		{
			get;
			set;
		}

		/// <summary>
		/// Explicit implementation, so player IDs are set only by callers holding the interface;
		/// they reach the server as playerIdList.
		/// </summary>
		BLGUIDList IGUIDListFilter.Ids
		{
			get => playersIds;
			set => playersIds = value;
		}

		public override object GetTransport()
		{
			// InitFilter fills ret in place, so its return value is not needed here.
			TPokerWindfallPlayerHistoryFilter ret = new TPokerWindfallPlayerHistoryFilter();
			InitFilter(ret);
			return ret;
		}

		protected override TBaseFilter InitFilter(TBaseFilter baseFilter)
		{
			// The cast requires the transport object created by GetTransport; any other filter
			// type throws InvalidCastException.
			TPokerWindfallPlayerHistoryFilter filter = (TPokerWindfallPlayerHistoryFilter)baseFilter;
			filter.clients = TLConverter.PrepareGUIDArray(clients);
			filter.operatingSystems = TLConverter.PrepareGUIDArray(operatingSystems);
			filter.ipAddress = TLConverter.PrepareString(ipAddress);
			// The single device GUID is still sent as an array.
			filter.loginDeviceIds = TLConverter.PrepareGUIDArray(loginDeviceIds);
			filter.playerIdList = TLConverter.PrepareGUIDArray(playersIds);
			filter.playerStatus = TLConverter.PrepareGUIDArray(tournamentPlayerStatus);
			// Captcha, third-party software and ban criteria are grouped into one nested fraud
			// filter.
			filter.fraudFilter = new TFraudFilter
			{
				captchaResults = TLConverter.PrepareGUIDArray(CaptchaResult),
				thirdPartySoft = TLConverter.PrepareGUIDArray(ThirdPartySoft),
				banned = WasBanned.Selected
			};
			filter.hud = Hud;
			filter.statistics = TLConverter.PrepareArray<string>(Statistics);
			// Player-level fields are set first, and the base then fills the inherited criteria on
			// the same object.
			return base.InitFilter(baseFilter);
		}

		/// <summary>
		/// Sets the order of filter fields in the UI, interleaving inherited criteria with the
		/// player-level ones.
		/// </summary>
		public override string[] GetOrderProperties()
		{
			return new string[]
			{
				nameof(StartDateRange),
				nameof(FinishDateRange),
				nameof(WindfallId),
				nameof(WindfallSettingId),
				nameof(WindfallStatus),
				nameof(Caption),
				nameof(BountyJpName),
				nameof(Hand),
				nameof(Wallets),
				nameof(GameType),
				nameof(BuyInCost),
				nameof(BuyInPrizeFee),
				nameof(BuyInFee),
				nameof(BountyJpFee),
				nameof(TournamentPlayerStatus),
				nameof(CaptchaResult),
				nameof(ThirdPartySoft),
				nameof(WasBanned),
				nameof(Hud),
				nameof(Statistics),
				nameof(IpAddress),
				nameof(LoginDeviceIds),
				nameof(Clients),
				nameof(OperatingSystems),
				nameof(Attribute),
				nameof(Tags),
			};
		}

		protected BLPlayerPokerWindfallHistoryFilter() : base()
		{
		}

		private BLBaseGUID loginDeviceIds;
		/// <summary>
		/// The client selector is built without the admin category.
		/// </summary>
		[SessionClientSelector(includeAdminCategory: false)]
		private SessionClientSelector clients;
		private string ipAddress;
		[DictionarySelector("DYID_OPERATING_SYSTEM_TYPE")]
		private ListSelector operatingSystems;
		/// <summary>
		/// Excluded from serialization, so a restored filter has no player ID list until Ids is set
		/// again.
		/// </summary>
		[NonSerialized]
		private BLGUIDList playersIds;
		/// <summary>
		/// Starts with every player status selected; it is protected so subclasses can read or
		/// replace it.
		/// </summary>
		[DictionarySelector("DYID_TOURNAMENT_PLAYER_STATUS", selectAllByDefault: true)]
		protected ListSelector tournamentPlayerStatus;

		[BooleanSelector("Yes", "No")]
		private BooleanSelector wasBanned;

		/// <summary>
		/// Starts with every captcha result selected.
		/// </summary>
		[DictionarySelector("DYID_CAPTCHA_RESULT", selectAllByDefault: true)]
		private ListSelector captchaResult;
	}
}
