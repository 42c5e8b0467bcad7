/*
 * Defines the filter for a report on players' sit-n-go tournament history, holding the criteria a
 * user edits through the attributed properties. GetTransport creates a
 * TPokerTournamentPlayerHistoryFilter and passes it to InitFilter. InitFilter copies each
 * criterion into it through TLConverter, then lets the base class fill in its own criteria on the
 * same object. The list of player IDs comes in through Ids. It is not serialized, so it has to be
 * assigned again after the filter is restored.
 */
using DevExpress.XtraGrid.Columns;
using System;
using System.Runtime.Serialization;

using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Attributes;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Attributes.AttributeThreeStateGroupedFilter;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.SessionStatistics;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.History.Report.SitNGo;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Sit_n_GoHistory
{
	/// <summary>
	/// Serializable, so every field not marked NonSerialized is saved and restored; the constructor
	/// taking SerializationInfo hands the restore to the base class.
	/// </summary>
	[Serializable]
	[PagingAttribute]
	[ClassVersion("1.19")]
	internal class BLSitNGoPlayerHistoryFilter : BLBaseSitNGoHistoryFilter, IGUIDListFilter
	{
		/// <summary>
		/// Holds device IDs only in parsed form; the LoginDeviceIds text property converts to and
		/// from it.
		/// </summary>
		BLBaseGUID loginDeviceIds;

		protected string ipAddress;

		[SessionClientSelectorAttribute(true)]
		SessionClientSelector clients;

		[DictionarySelectorAttribute("DYID_OPERATING_SYSTEM_TYPE", false)]
		ListSelector operatingSystems;

		/// <summary>
		/// Nullable, and copied to the transport filter as is, so null reaches it unchanged.
		/// </summary>
		int? entryNumber;

		[DictionarySelectorAttribute("DYID_TOURNAMENT_PLAYER_STATUS", true)]
		ListSelector tournamentPlayerStatus;

		[BooleanSelectorAttribute("Yes", "No")]
		BooleanSelector wasBanned;

		[TournamentGroupSelector(TournamentAttributeGroup.Gameplay,
								 TournamentAttributeGroup.Seats,
								 TournamentAttributeGroup.OfcFantasy,
								 TournamentAttributeGroup.Contributions,
								 TournamentAttributeGroup.Prizes,
								 TournamentAttributeGroup.Satellites,
								 TournamentAttributeGroup.Other)]
		[ExcludeTournamentGroupSelector(TournamentAttribute.TournamentJackpot)]
		TournamentGroupAttributesMultiSelector tournamentAttribute;

		[DictionarySelectorAttribute("DYID_CAPTCHA_RESULT", true)]
		ListSelector captchaResult;

		[FilterCategory]
		[DisplayTextAttribute("IP address")]
		[EditMaskStringAttribute(EditMaskKeys.IpAddress)]
		[InPlaceValidationAttribute]
		public string IpAddress { get => ipAddress; set => ipAddress = value; }

		[FilterCategory]
		[DisplayTextAttribute("Device ID")]
		[EditMaskStringAttribute(EditMaskKeys.LoginDeviceId)]
		public string LoginDeviceIds
		{
			// The text shown is rebuilt from the stored IDs each time, so the user's exact input
			// is not kept.
			get { return BLHelper.GuidToShortString(loginDeviceIds); }
			set { loginDeviceIds = BLHelper.StringToGuid(value); }
		}

		[FilterCategory]
		[DisplayTextAttribute("Clients")]
		public SessionClientSelector Clients { get => clients; set => clients = value; }

		[FilterCategory]
		[DisplayTextAttribute("OS")]
		public ListSelector OperatingSystems { get => operatingSystems; set => operatingSystems = value; }

		[FilterCategory]
		[DisplayTextAttribute("Entry #")]
		[EditMaskStringAttribute(EditMaskKeys.Id)]
		[FeatureAttribute(FeatureKeys.MULTYENTRY_TOURNAMENTS)]
		public int? EntryNumber { get => entryNumber; set => entryNumber = value; }

		[FilterCategory]
		[DisplayTextAttribute("Status")]
		public ListSelector TournamentPlayerStatus
		{
			get { return tournamentPlayerStatus; }
			set { tournamentPlayerStatus = value; }
		}

		[FilterCategory]
		[DisplayTextAttribute("Sit'n'go status")]
		public ListSelector SitNGoStatuses
		{
			// Has no field of its own; it shows the inherited Statuses under a sit-n-go specific
			// caption.
			get { return Statuses; }
			set { Statuses = value; }
		}

		/// <summary>
		/// Not saved with the filter, so after deserialization it stays null until Ids is set.
		/// </summary>
		[NonSerialized]
		BLGUIDList playersIds;

		public BLGUIDList Ids { get => playersIds; set => playersIds = value; }

		[FilterCategory]
		[DisplayTextAttribute("Was banned")]
		public BooleanSelector WasBanned { get => wasBanned; set => wasBanned = value; }

		[FilterCategory]
		[DisplayTextAttribute( "HUD" )]
		[ToggleSwitch]
		[FeatureAttribute( FeatureKeys.HUD )]
		public bool Hud { get; set; }

		[FilterCategory]
		[DisplayTextAttribute("Show statistics")]
		public SessionStatisticsFilter Statistics { get; set; }

		[FilterCategory]
		[DisplayTextAttribute("Attribute")]
		public TournamentGroupAttributesMultiSelector Attribute
		{
			get { return tournamentAttribute; }
			set { tournamentAttribute = value; }
		}

		[FilterCategory]
		[DisplayTextAttribute( "CAPTCHA" )]
		public ListSelector CaptchaResult { get => captchaResult; set => captchaResult = value; }

		[FilterCategory]
		[DisplayTextAttribute("3rd-party soft")]
		public ThirdPartySoftSelector ThirdPartySoft { get; set; }

		protected BLSitNGoPlayerHistoryFilter(IServer server)
			: base(server)
		{
		}


		protected BLSitNGoPlayerHistoryFilter(SerializationInfo si, StreamingContext ctx)
			: base(si, ctx)
		{
		}

		public override object GetTransport()
		{
			// InitFilter fills this object, and this object is what gets returned.
			TPokerTournamentPlayerHistoryFilter filter = new TPokerTournamentPlayerHistoryFilter();
			InitFilter(filter);
			return filter;
		}

		protected override TBaseFilter InitFilter(TBaseFilter baseFilter)
		{
			// The cast requires a TPokerTournamentPlayerHistoryFilter; any other TBaseFilter
			// throws InvalidCastException.
			TPokerTournamentPlayerHistoryFilter playerPokerTournamentFilter = (TPokerTournamentPlayerHistoryFilter)baseFilter;
			playerPokerTournamentFilter.ipAddress = TLConverter.PrepareString(ipAddress);
			playerPokerTournamentFilter.loginDeviceIds = TLConverter.PrepareGUIDArray(loginDeviceIds);
			playerPokerTournamentFilter.clients = TLConverter.PrepareGUIDArray(clients);
			playerPokerTournamentFilter.operatingSystems = TLConverter.PrepareGUIDArray(operatingSystems);
			playerPokerTournamentFilter.playerIdList = TLConverter.PrepareGUIDArray(playersIds);
			playerPokerTournamentFilter.entryNumber = entryNumber;
			playerPokerTournamentFilter.playerStatus = TLConverter.PrepareGUIDArray(tournamentPlayerStatus);
			// A new TFraudFilter is built on every call to group the fraud criteria. WasBanned is
			// read directly, so it must be assigned, or a NullReferenceException is thrown; the
			// same holds for Attribute on the next step.
			playerPokerTournamentFilter.fraudFilter = new TFraudFilter
			{
				captchaResults = TLConverter.PrepareGUIDArray( CaptchaResult ),
				thirdPartySoft = TLConverter.PrepareGUIDArray( ThirdPartySoft ),
				banned = WasBanned.Selected
			};
			playerPokerTournamentFilter.attributes = TLConverter.PrepareAttributeStates(Attribute.States);
			playerPokerTournamentFilter.hud = Hud;
			// The statistics selection is sent as an array of strings.
			playerPokerTournamentFilter.statistics = TLConverter.PrepareArray<String>( Statistics, false );

			// This class's criteria are written first; the base class then completes the same
			// object, and its result is returned.
			return  base.InitFilter(baseFilter);
		}

		public override string[] GetOrderProperties()
		{
			// A new array is built on every call, so a caller can change it without affecting
			// later calls. The names include properties declared here as well as ones such as
			// StartDateRange and Tags that this class does not declare.
			return new string[]
			{
				"StartDateRange", "FinishDateRange", "SitNGoId", "SitNGoSettingId", "Caption", "SeriesId", "SeriesName",
				"BountyJpName", "EntryNumber", "Hand", "Wallets", "GameType", "BuyInCost", "BuyInPrizeFee", "BuyInFee",
				"KnockoutBounty", "BountyJpFee", "RebuyCost", "RebuyPrizeFee", "RebuyFee", "AddonCost", "AddonPrizeFee",
				"AddonFee", "Overlay", "GuaranteedPrize", "Registered", "Players", "SitNGoStatuses",
				"TournamentPlayerStatus", "CaptchaResult", "ThirdPartySoft", "WasBanned", "Hud", "Statistics",
				"Attribute", "Tags", "IpAddress", "LoginDeviceIds", "Clients",
				"OperatingSystems"
			};
		}

		#region Serialization

		/// <summary>
		/// Parameterless constructor kept in the serialization region; it sets nothing, so every
		/// field keeps its default.
		/// </summary>
		protected BLSitNGoPlayerHistoryFilter()
		{
		}

		#endregion Serialization
	}
}
