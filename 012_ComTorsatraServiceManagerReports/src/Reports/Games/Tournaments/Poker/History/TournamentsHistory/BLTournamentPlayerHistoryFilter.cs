/*
 * Filter for the poker tournament player history report. On top of the regular tournament history
 * filter it adds player-level criteria: IP address, login device, clients, operating systems,
 * entry number, player status, CAPTCHA result, third-party software, banned flag, HUD flag,
 * statistics columns and an explicit player id list. GetTransport creates a
 * TPokerTournamentPlayerHistoryFilter and hands it to InitFilter, which fills these fields and
 * then lets the base class fill the shared ones. GetOrderProperties sets how the filter fields are
 * listed.
 */
using System;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.SessionStatistics;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.History.Report.Regular;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.TournamentsHistory
{
	/// <summary>
	/// <para>Request: TGetPlayerHistoryFilter</para>
	/// </summary>
	[Serializable, Paging, ClassVersion("1.20")]
	class BLTournamentPlayerHistoryFilter : BLBaseRegularTournamentHistoryFilter, IGUIDListFilter
	{
		/// <summary>
		/// Held as a GUID and exposed to the editor as a short string through LoginDeviceIds.
		/// </summary>
		private BLBaseGUID loginDeviceIds;
		private string ipAddress;
		[SessionClientSelector(true)]
		private SessionClientSelector clients;
		[DictionarySelector("DYID_OPERATING_SYSTEM_TYPE", false)]
		private ListSelector operatingSystems;
		private int? entryNumber;
		[DictionarySelector("DYID_TOURNAMENT_PLAYER_STATUS", true)]
		private ListSelector tournamentPlayerStatus;
		/// <summary>
		/// The player id list is excluded from default field serialization, and it has no editor
		/// label.
		/// </summary>
		[NonSerialized]
		private BLGUIDList playersIds;
		[BooleanSelector("Yes", "No")]
		private BooleanSelector wasBanned;
		[DictionarySelector("DYID_CAPTCHA_RESULT", true)]
		private ListSelector captchaResult;

		protected BLTournamentPlayerHistoryFilter()
		{
		}

		protected BLTournamentPlayerHistoryFilter(IServer server)
			: base(server)
		{
		}

		protected BLTournamentPlayerHistoryFilter(SerializationInfo si, StreamingContext ctx)
			: base(si, ctx)
		{
		}

		[FilterCategory, DisplayText("IP address"), InPlaceValidation, EditMaskString(EditMaskKeys.IPAddress)]
		public string IpAddress
		{
			get { return ipAddress; }
			set { ipAddress = value; }
		}

		[FilterCategory, DisplayText("Device ID"), EditMaskString(EditMaskKeys.GUID)]
		public string LoginDeviceIds
		{
			// Reading converts the stored GUID to its short string form; writing parses the text
			// back with BLHelper.StringToGuid.
			get { return BLHelper.GuidToShortString(loginDeviceIds); }
			set { loginDeviceIds = BLHelper.StringToGuid(value); }
		}

		[FilterCategory, DisplayText("Clients")]
		public SessionClientSelector Clients
		{
			get { return clients; }
			set { clients = value; }
		}

		[FilterCategory, DisplayText("OS")]
		public ListSelector OperatingSystems
		{
			get { return operatingSystems; }
			set { operatingSystems = value; }
		}

		[FilterCategory, DisplayText("Entry #"), EditMaskString(EditMaskKeys.PositiveInteger), Feature(FeatureKeys.MULTYENTRY_TOURNAMENTS)]
		public int? EntryNumber
		{
			get { return entryNumber; }
			set { entryNumber = value; }
		}

		[FilterCategory, DisplayText("Status")]
		public ListSelector TournamentPlayerStatus
		{
			get { return tournamentPlayerStatus; }
			set { tournamentPlayerStatus = value; }
		}

		[FilterCategory, DisplayText("Tournament status")]
		public ListSelector TournamentStatuses
		{
			// Exposes the inherited statuses field under the name TournamentStatuses with the
			// label "Tournament status", which keeps it apart from TournamentPlayerStatus.
			get { return statuses; }
			set { statuses = value; }
		}

		/// <summary>
		/// Not labelled for the filter panel; it is filled in code and becomes playerIdList in the
		/// transport.
		/// </summary>
		public BLGUIDList Ids
		{
			get { return playersIds; }
			set { playersIds = value; }
		}

		[FilterCategory, DisplayText("Was banned")]
		public BooleanSelector WasBanned
		{
			get { return wasBanned; }
			set { wasBanned = value; }
		}

		[FilterCategory, DisplayText("HUD"), ToggleSwitch, Feature(FeatureKeys.HUD)]
		public bool Hud { get; set; }

		[FilterCategory, DisplayText("Show statistics")]
		public SessionStatisticsFilter Statistics { get; set; }

		[FilterCategory, DisplayText("CAPTCHA")]
		public ListSelector CaptchaResult
		{
			get { return captchaResult; }
			set { captchaResult = value; }
		}

		[FilterCategory, DisplayText("3rd-party soft")] 
		public ThirdPartySoftSelector ThirdPartySoft { get; set; }

		/// <summary>
		/// Creates the concrete transport type here so InitFilter's cast to
		/// TPokerTournamentPlayerHistoryFilter succeeds; the value returned by InitFilter is not
		/// used.
		/// </summary>
		public override object GetTransport()
		{
			var res = new TPokerTournamentPlayerHistoryFilter();
			InitFilter(res);
			return res;
		}

		/// <summary>
		/// Fills only the fields this class adds, then calls the base so the shared filter fields
		/// are set on the same object.
		/// </summary>
		protected override TBaseFilter InitFilter(TBaseFilter baseFilter)
		{
			var filter = (TPokerTournamentPlayerHistoryFilter)baseFilter;
			filter.ipAddress = TLConverter.PrepareString(ipAddress);
			filter.loginDeviceIds = TLConverter.PrepareGUIDArray(loginDeviceIds);
			filter.clients = TLConverter.PrepareGUIDArray(clients);
			filter.operatingSystems = TLConverter.PrepareGUIDArray(operatingSystems);
			filter.playerIdList = TLConverter.PrepareGUIDArray(playersIds);
			// Passed through as a nullable int without conversion; null leaves the entry number
			// unset in the transport.
			filter.entryNumber = entryNumber;
			filter.playerStatus = TLConverter.PrepareGUIDArray(tournamentPlayerStatus);
			// CAPTCHA results, third-party software and the banned flag are grouped into one fraud
			// filter object instead of sitting directly on the transport.
			filter.fraudFilter = new TFraudFilter
			{
				captchaResults = TLConverter.PrepareGUIDArray(CaptchaResult),
				thirdPartySoft = TLConverter.PrepareGUIDArray(ThirdPartySoft),
				banned = WasBanned.Selected,
			};
			filter.hud = Hud;
			// Statistics is turned into a string array through PrepareArray with the flag set to
			// false.
			filter.statistics = TLConverter.PrepareArray<string>(Statistics, false);

			// Called last, after the player-level fields are set, and its result is what
			// InitFilter returns.
			return base.InitFilter(baseFilter);
		}

		/// <summary>
		/// TournamentStatuses and TournamentPlayerStatus appear here under their own names, next to
		/// the inherited filter fields.
		/// </summary>
		public override string[] GetOrderProperties()
		{
			return new[]
			{
				"StartDateRange", "FinishDateRange", "TournamentId", "TournamentSettingId",
				"Caption", "SeriesId", "SeriesName", "BountyJpName", "EntryNumber", "Hand",
				"Wallets", "GameType", "BuyInCost", "BuyInPrizeFee", "BuyInFee", "KnockoutBounty",
				"BountyJpFee", "RebuyCost", "RebuyPrizeFee", "RebuyFee", "AddonCost", "AddonPrizeFee",
				"AddonFee", "Overlay", "GuaranteedPrize", "Registered", "Players", "ScheduleType",
				"TournamentStatuses", "TournamentPlayerStatus", "CaptchaResult", "ThirdPartySoft",
				"WasBanned", "Hud", "Statistics", "Attribute", "Tags", "IpAddress", 
				"LoginDeviceIds", "Clients", "OperatingSystems"
			};
		}
	}

}
