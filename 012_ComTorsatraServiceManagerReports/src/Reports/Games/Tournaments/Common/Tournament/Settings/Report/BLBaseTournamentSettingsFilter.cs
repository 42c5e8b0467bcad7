/*
 * Holds the user's filter criteria for tournament-settings reports and turns them into a transport
 * filter. GetTransport creates a TPokerTournamentSettingsFilter and fills it through InitFilter.
 * InitFilter copies the status only when something is selected, converts ranges, strings and GUIDs
 * with the Prepare helpers, and then lets the base class add its own fields. Derived classes
 * supply the game selector and may set tourneyType. The setting id is kept out of serialization.
 */
using System;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.GameFilterItem;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Common.Tags;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.Report
{
	internal abstract class BLBaseTournamentSettingsFilter : BLReportBaseFilter
	{
		private BLDecimalRange buyInPrizeFee;
		private BLDecimalRange buyInFee;
		private BLDecimalRange buyInCost;

		/// <summary>
		/// The status list is filled from the SYNTH_TOURNAMENT_SETTINGS_STATUS dictionary.
		/// </summary>
		[DictionarySelector("SYNTH_TOURNAMENT_SETTINGS_STATUS", true)]
		private ListSelector status;

		private string caption;

		private TagTokenFilter tags;

		/// <summary>
		/// Nothing in this class assigns tourneyType. InitFilter sends whatever value derived
		/// classes have set.
		/// </summary>
		protected BLBaseGUID tourneyType;

		/// <summary>
		/// Marked NonSerialized, so a restriction set through SetSettingId or SettingId is not
		/// saved with the filter. After deserialization it is null.
		/// </summary>
		[NonSerialized]
		private BLBaseGUID settingId;

		private BLDecimalRange guaranteedPrize;

		/// <summary>
		/// Game selector abstraction.
		/// Can be overwritten in children to customize the selector.
		/// </summary>
		public abstract BaseGamesMultiSelector GamesSelector { get; }

		protected BLBaseTournamentSettingsFilter(IServer server)
			: base(server)
		{
		}

		/// <summary>
		/// Serialization constructor. It only forwards to the base class, and the NonSerialized
		/// settingId stays unset.
		/// </summary>
		protected BLBaseTournamentSettingsFilter(System.Runtime.Serialization.SerializationInfo si, System.Runtime.Serialization.StreamingContext ctx) : base(si, ctx)
		{
		}

		protected BLBaseTournamentSettingsFilter()
		{
		}

		[FilterCategory]
		[DisplayText(" - Buy-in to prize pool")]
		[EditMaskString(EditMaskKeys.CHIPS_WNEG)]
		public BLDecimalRange BuyInPrizeFee
		{
			get => buyInPrizeFee;
			set => buyInPrizeFee = value;
		}

		[FilterCategory]
		[DisplayText(" - Buy-in fee")]
		[EditMaskString(EditMaskKeys.CHIPS_WNEG)]
		public BLDecimalRange BuyInFee
		{
			get => buyInFee;
			set => buyInFee = value;
		}

		[FilterCategory]
		[DisplayText("Bounty JP name")]
		[EditMaskString(EditMaskKeys.TEXT_INLINE)]
		[Feature(FeatureKeys.BOUNTY_JACKPOT)]
		public string BountyJpName { get; set; }

		[FilterCategory]
		[DisplayText(" - Bounty JP fee")]
		[EditMaskString(EditMaskKeys.CHIPS_WNEG)]
		[Feature(FeatureKeys.BOUNTY_JACKPOT)]
		public BLDecimalRange BountyJpFee { get; set; }

		[FilterCategory]
		[DisplayText("Buy-in cost")]
		[EditMaskString(EditMaskKeys.CHIPS_WNEG)]
		public BLDecimalRange BuyInCost
		{
			get => buyInCost;
			set => buyInCost = value;
		}

		[FilterCategory]
		[DisplayText("Status")]
		public ListSelector Status
		{
			get => status;
			set => status = value;
		}

		[FilterCategory]
		[DisplayText("Name")]
		[EditMaskString(EditMaskKeys.TEXT_INLINE)]
		public string Caption
		{
			get => caption;
			set => caption = value;
		}

		[FilterCategory]
		[DisplayText("Tags")]
		[Feature(FeatureKeys.TAGS)]
		public TagTokenFilter Tags
		{
			get => tags;
			set => tags = value;
		}

		[FilterCategory]
		[DisplayText("GTD")]
		[EditMaskString(EditMaskKeys.CHIPS_WNEG)]
		public BLDecimalRange GuaranteedPrize
		{
			get => guaranteedPrize;
			set => guaranteedPrize = value;
		}

		/// <summary>
		/// Exposes settingId as a short string and parses it back, converting with BLHelper in both
		/// directions.
		/// </summary>
		protected string SettingId
		{
			get => BLHelper.GuidToShortString(settingId);
			set => settingId = BLHelper.StringToGuid(value);
		}

		/// <summary>
		/// Always creates a TPokerTournamentSettingsFilter. InitFilter then casts it to
		/// TTournamentSettingsFilter, so the two types must stay compatible or the cast throws.
		/// </summary>
		public override object GetTransport()
		{
			var transportFilter = new TPokerTournamentSettingsFilter();

			InitFilter(transportFilter);

			return transportFilter;
		}

		public void SetSettingId(BLBaseGUID settingId)
		{
			this.settingId = settingId;
		}

		protected override TBaseFilter InitFilter(TBaseFilter baseFilter)
		{
			var filter = (TTournamentSettingsFilter) baseFilter;

			// With a null selector or nothing selected, filter.status keeps its default, so the
			// status criterion is left unset rather than sent as an empty list.
			if (status != null && status.GetSelectedIds().Count > 0)
			{
				filter.status = status.PrepareGUIDArray();
			}

			filter.buyInPrizeFee = buyInPrizeFee.PrepareDecimalRange();
			filter.buyInFee = buyInFee.PrepareDecimalRange();
			filter.buyInCost = buyInCost.PrepareDecimalRange();
			filter.bountyJpName = BountyJpName.PrepareString();
			filter.buyInBountyJpFee = BountyJpFee.PrepareDecimalRange();
			filter.caption = caption.PrepareString();
			filter.tourneyType = tourneyType.PrepareGuid();
			filter.tags = tags.Tags;
			filter.tournamentSettingsGuid = settingId.PrepareGuid();
			filter.guaranteedPrize = guaranteedPrize.PrepareDecimalRange();

			// The subclass fields are filled first, and then the base class fills its own fields
			// on the same object and returns it.
			return base.InitFilter(filter);
		}
	}
}
