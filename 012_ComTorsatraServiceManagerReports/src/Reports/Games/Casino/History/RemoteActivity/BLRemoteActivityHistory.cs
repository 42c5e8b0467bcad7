/*
 * Builds the rows and the query filter for a history of player transfers and activities with
 * remote systems. Each row is built from a transport record and a server. It converts the date,
 * amounts and status, looks up the activity name in the session's activity configuration, and
 * copies the player's details. It also wraps the optional source in a typed object, and the kind
 * of that object sets the SitNgo or IsBoost flag. The filter keeps user selections in private
 * fields, exposes them as categorized properties, and GetTransport packs them into one transport
 * filter. A player-scoped subclass sends the same transport but lists fewer filter fields.
 */
using System;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink;
using Com.Torsatra.ServiceManager.Reports.Common.UploadFilter;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.CurrencyFilter;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.History.RemoteActivity.Source;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Utils;
using TLConverter = Com.Torsatra.ServiceManager.Reports.Common.TLConverter;
using ServerConstants = Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using RsAmountValue = Com.Torsatra.ServiceManager.Reports.Common.RsAmount;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.History.RemoteActivity
{
	[ClassVersion("1.13")]
	internal class BLRemoteActivityHistory : BLReportBase
	{
		/// <summary>
		/// Set only when the source is a poker game source; for every other source kind, or no
		/// source, it stays false.
		/// </summary>
		public bool IsBoost { get; }

		#region Common

		[CommonCategory][DisplayText("Internal ID")]
		public BLBaseGUID Id => base.Guid;

		[CommonCategory][DisplayText("Face")]
		[DefaultHidden]
		public string Face { get; }

		[Feature(FeatureKeys.SHORT_ID)]
		[CommonCategory][DisplayText("Short ID")]
		public ShortId ShortId { get; }

		[CommonCategory][DisplayText("Player")]
		[ShowLinkButton]
		public PlayerExplorerLink PlayerLogin { get; }

		[CommonCategory][DisplayText("Nickname")]
		public string PlayerNickName { get; }

		[CommonCategory][DisplayText("Date")]
		[DisplayFormatString("G")]
		public DateTime Date { get; }

		[CommonCategory][DisplayText("Remote system")]
		public string RemoteSystem { get; }

		[CommonCategory][DisplayText("Activity")]
		public string Activity { get; }

		[CommonCategory][DisplayText("Amount")]
		[EditMaskString(EditMaskKeys.MaskAmountOneDigitAftertHecimeterOnly)]
		public Money Amount { get; }

		[CommonCategory][DisplayText("Comment")]
		public string Comment { get; }

		[CommonCategory][DisplayText("Status")]
		public TypesSelector Status { get; }

		[Feature(FeatureKeys.BONUS_MONEY)]
		[CommonCategory][DisplayText("- Bonus amount")]
		public Money BonusAmount { get; }

		[Feature(FeatureKeys.PELTARIA_SPECIFIC)]
		[CommonCategory][DisplayText("RS amount")]
		public RsAmountValue RsAmount { get; }

		[Feature(FeatureKeys.PELTARIA_SPECIFIC, FeatureKeys.BONUS_MONEY)]
		[CommonCategory][DisplayText("- RS bonus amount")]
		public RsAmountValue RsBonusAmount { get; }

		[CommonCategory][DisplayText("Source")]
		[ShowLinkButton( "REMOTE_ACTIVITY_HISTORY_SOURCE_LINK" )]
		public RemoteActivitySource Source { get; }

		/// <summary>
		/// True only when the source is a tournament whose caption tourney type equals SitAndGo;
		/// false when there is no source or any other kind of source.
		/// </summary>
		public bool SitNgo { get; }

		#endregion

		/// <summary>
		/// Leaves every property at its default value, so Source is null and both flags are false.
		/// </summary>
		protected BLRemoteActivityHistory() : base() {}

		protected BLRemoteActivityHistory( TRemoteActivityHistory transport, IServer server )
			: base( transport, server )
		{
			Date = TLConverterBase.GetDateTime( transport.date );
			RemoteSystem = transport.system.name;

			BLRemoteSystemActivitiesConfig activityConfigs = SessionData.RemoteSystemActivitiesConfig;
			// The transport carries only the activity's GUID. The displayed name comes from the
			// session-wide configuration, indexed by that GUID, so this line depends on
			// SessionData already holding that configuration.
			Activity = activityConfigs.AllActivities[TLConverterBase.GetBaseGUID( transport.activity )];
			Amount = TLConverter.GetMoney( transport.amount );
			BonusAmount = TLConverter.GetMoney( transport.bonusAmount );
			Comment = StringUtils.ReplaceEndsOfLines( transport.comment );

			// The player is resolved once, and Face, ShortId, the explorer link and the nickname
			// are all taken from that one object.
			BLPlayer player = TLConverter.GetPlayer( transport.player, server );
			Face = player.Face;
			ShortId = player.ShortId;
			PlayerLogin = new PlayerExplorerLink( player );
			PlayerNickName = UserHelper.GetNickName( player );
			// Uses the same dictionary key as the filter's statuses selector, so the status shown
			// in a row matches the options offered in the Status filter.
			Status = TLConverter.GetTypesSelector( "DYID_REMOTE_HISTORY_ACTIVITY_STATUS", server, transport.status );

			RsAmount = new RsAmountValue( transport.rsAmount);
			RsBonusAmount = new RsAmountValue( transport.rsBonusAmount);

			// With no source the constructor ends here, leaving Source null and both SitNgo and
			// IsBoost false; all fields above are already set.
			if ( transport.source == null )
				return;

			Source = GetSource( transport.source, server );
			// Type pattern switch on the wrapped source. Only the tournament and poker game kinds
			// set a flag; club, contest, session, promotion, bonus and generic sources fall
			// through and set nothing.
			switch ( Source )
			{
				case TournamentRemoteActivitySource tournamentRemoteActivitySource:
					SitNgo = tournamentRemoteActivitySource.Caption.TourneyType == ServerConstants.TourneyTypes.SitAndGo;
					break;

				case PokerGameRemoteActivitySource pokerGameRemoteActivitySource:
					IsBoost = pokerGameRemoteActivitySource.Boost;
					break;
			}
		}

		/// <summary>
		/// Maps each transport subtype to its matching source wrapper. Arms are tried top to bottom
		/// and the first match wins, so if any transport type ever derived from another, the more
		/// derived arm would have to come first. Anything unmatched becomes a plain
		/// RemoteActivitySource, so an unknown kind still displays but sets no flag.
		/// </summary>
		private static RemoteActivitySource GetSource( TRemoteActivitySource remoteActivitySource, IServer server )
			=> remoteActivitySource switch
			{
				TPokerGameRemoteActivitySource transport => new PokerGameRemoteActivitySource(transport, server),
				TClubGameRemoteActivitySource transport => new ClubGameRemoteActivitySource(transport, server),
				TContestRemoteActivitySource transport => new ContestRemoteActivitySource(transport, server),
				TGameSessionRemoteActivitySource transport => new GameSessionRemoteActivitySource(transport, server),
				TPromotionRemoteActivitySource transport => new PromotionRemoteActivitySource(transport, server),
				TTournamentRemoteActivitySource transport => new TournamentRemoteActivitySource(transport, server),
				TGameBonusRemoteActivitySource transport => new GameBonusRemoteActivitySource(transport, server),
				_ => new RemoteActivitySource(remoteActivitySource, server)
			};

		public override string GetCaption()
		{
			return "Transfers & Activities History";
		}

		/// <summary>
		/// Refers to the PlayerLogin property by name as a string, so renaming that property
		/// without changing this string breaks the default explorer link.
		/// </summary>
		public override string DefaultExplorer => "PlayerLogin";

		/// <summary>
		/// Column order is given by property names as strings, which must match the properties
		/// exactly. IsBoost and SitNgo are not in the list.
		/// </summary>
		public override string[] GetOrderProperties()
		{
			return new [] {
				"Date",
				"Id",
				"RemoteSystem",
				"Face",
				"ShortId",
				"PlayerLogin",
				"PlayerNickName",
				"Activity",
				"Amount",
				"BonusAmount",
				"RsAmount",
				"RsBonusAmount",
				"Source",
				"Status",
				"Comment"
			};
		}
	} //class BLRemoteActivityHistory

	/// <summary>
	/// Serializable filter. Fields marked NonSerialized (internalId, playerIds, sourceId) are not
	/// carried through serialization, so those criteria are lost on a round trip while the others
	/// are kept.
	/// </summary>
	[Serializable]
	[Paging]
	[ClassVersion("1.15")]
	internal class BLRemoteActivityHistoryFilter : BLReportBaseFilter, IGUIDListFilter
	{
		[FilterCategory]
		[DisplayText("Date")]
		public BLDateTimeRange Date
		{
			get { return date; }
			set { date = value; }
		}

		#region Wallets
		[FilterCategory]
		[DisplayText("Currency")]
		public WalletGroupedMultiSelector Wallets
		{
			get { return wallets; }
			set { wallets = value; }
		}
		#endregion

		/// <summary>
		/// Held as a GUID, but edited as a short string through InternalId; the getter and setter
		/// convert in each direction with BLHelper.
		/// </summary>
		[NonSerialized]
		private BLBaseGUID internalId;

		[FilterCategory]
		[DisplayText("Internal ID")]
		[EditMaskString(EditMaskKeys.MaskBaseGUID)]
		public string InternalId
		{
			get { return BLHelper.GuidToShortString( internalId ); }
			set { internalId = BLHelper.StringToGuid( value ); }
		}

		[FilterCategory]
		[DisplayText("Activity")]
		public RemoteActivityPopupControlSelector Activity
		{
			get { return activity; }
			set { activity = value; }
		}

		[FilterCategory]
		[DisplayText("Player")]
		[EditMaskString(EditMaskKeys.MaskString)]
		[UploadFilterDataText("logins")]
		public UploadFilterData<string> Login
		{
			get { return login; }
			set { login = value; }
		}

		[FilterCategory]
		[DisplayText("Nickname")]
		[EditMaskString(EditMaskKeys.MaskString)]
		[UploadFilterDataText("nicknames")]
		public UploadFilterData<string> Nickname
		{
			get { return nickname; }
			set { nickname = value; }
		}

		[FilterCategory]
		[DisplayText("Short ID")]
		[Feature(FeatureKeys.SHORT_ID)]
		[EditMaskString(EditMaskKeys.MaskNumericId)]
		[UploadFilterDataText("short IDs")]
		public UploadFilterData<int?> PlayerShortId
		{
			get { return playerShortId; }
			set { playerShortId = value; }
		}

		/// <summary>
		/// Has no FilterCategory, so it is not an edited criterion; it is filled through Ids and
		/// sent as playerIds in GetTransport.
		/// </summary>
		[NonSerialized]
		private BLGUIDList playerIds;

		#region Statuses
		[FilterCategory]
		[DisplayText("Status")]
		public ListSelector Statuses
		{ 
			get { return statuses; }
			set { statuses = value; }
		}
		#endregion

		[FilterCategory]
		[DisplayText("Remote systems")]
		public RemoteSystemSelector RemoteSystems
		{ 
			get { return remoteSystems; }
			set { remoteSystems = value; }
		}

		[FilterCategory]
		[DisplayText("Category")]
		public ListSelector Category
		{
			get { return category; }
			set { category = value; }
		}

		[FilterCategory]
		[DisplayText("Comment")]
		[EditMaskString(EditMaskKeys.MaskString)]
		public string Comment
		{
			get { return comment; }
			set { comment = value; }
		}

		[NonSerialized]
		private BLBaseGUID sourceId;

		[FilterCategory]
		[DisplayText("Source ID")]
		[EditMaskString(EditMaskKeys.MaskBaseGUID)]
		public string SourceId
		{
			get { return BLHelper.GuidToShortString( sourceId ); }
			set { sourceId = BLHelper.StringToGuid( value ); }
		}

		[FilterCategory]
		[DisplayText("RS amount")]
		[Feature(FeatureKeys.PELTARIA_SPECIFIC)]
		public BooleanSelector RsAmount
		{
			get { return rsAmount; }
			set { rsAmount = value; }
		}

		/// <summary>
		/// Implements the IGUIDListFilter list; it reads and writes playerIds, so a value set here
		/// goes straight into the transport's playerIds.
		/// </summary>
		public BLGUIDList Ids
		{
			get { return playerIds; }
			set { playerIds = value; }
		}

		protected BLRemoteActivityHistoryFilter() : base() {}

		protected BLRemoteActivityHistoryFilter( IServer server ) : base( server )
		{
			// Only this constructor sets a default date range. The parameterless constructor
			// leaves date null, and GetTransport passes it to PrepareDateRange as it is.
			date = BLDateTimeRange.CreateDefaultRange();
		}

		protected BLRemoteActivityHistoryFilter( SerializationInfo si, StreamingContext ctx) : base(si, ctx) {}

		public override object GetTransport()
		{
			// wallets, activity and rsAmount are dereferenced directly (GetSelectedIds, Selected),
			// so these fields must be non-null before this call. The other selectors and values
			// are handed to TLConverter helpers unchanged.
			TRemoteActivityHistoryFilter filter = new()
			{
				wallets = TLConverter.PrepareGUIDArray( wallets.GetSelectedIds() ),
				activity = TLConverter.PrepareGUIDArray( activity.GetSelectedIds() ),
				remoteSystem = TLConverter.PrepareGUIDArray( remoteSystems ),
				date = TLConverter.PrepareDateRange( date ),
				internalIds = TLConverter.PrepareGUIDArray( internalId ),
				playerIds = TLConverter.PrepareGUIDArray( playerIds ),
				statuses = TLConverter.PrepareGUIDArray( statuses ),
				sourceId = TLConverter.PrepareGUIDArray( sourceId ),
				comment = TLConverter.PrepareString( comment ),
				category = TLConverter.PrepareGUIDArray( category ),
				rsAmount = rsAmount.Selected,

				login = new TPlayerLogin(),
				nickname = new TPlayerNickname(),
				shortId = new TPlayerShortId()
			};
			// The login, nickname and short ID parts start empty in the initializer and are filled
			// here from the upload-capable properties. This step must come after the object is
			// created.
			SetUploadFilterData( Login, filter.login );
			SetUploadFilterData( Nickname, filter.nickname );
			SetUploadFilterData( PlayerShortId, filter.shortId );
			
			// Called last, after every criterion is in place, and then the filled transport is
			// returned.
			InitFilter( filter );
			return filter;
		}

		/// <summary>
		/// Order of filter fields by property name; Ids is left out because it is not an edited
		/// criterion.
		/// </summary>
		public override string[] GetOrderProperties()
		{
			return new[]
			{
				"Date",
				"Wallets", "RemoteSystems", "Activity", "Category", "SourceId", "RsAmount",
				"Statuses", "Login", "Nickname", "PlayerShortId", "InternalId", "Comment"
			};
		}

		private BLDateTimeRange date;

		[CurrencySelector(WalletAttribute.External, WalletAttribute.Points)]
		private WalletGroupedMultiSelector wallets;

		private RemoteActivityPopupControlSelector activity;

		[QueryFilterSelector(QueryFilterTypeKey.PlayerLogin)]
		private UploadFilterData<string> login;

		[QueryFilterSelector(QueryFilterTypeKey.PlayerNickname)]
		private UploadFilterData<string> nickname;

		[QueryFilterSelector(QueryFilterTypeKey.PlayerShortId)]
		private UploadFilterData<int?> playerShortId;

		/// <summary>
		/// Same dictionary key as the row's Status column, so the filter offers the same status
		/// values that rows display.
		/// </summary>
		[DictionarySelector("DYID_REMOTE_HISTORY_ACTIVITY_STATUS", true)]
		private ListSelector statuses;

		private RemoteSystemSelector remoteSystems;

		[DictionarySelectorAttribute("DYID_REMOTE_HISTORY_ACTIVITY_CATEGORY", true)]
		private ListSelector category;

		private string comment;

		/// <summary>
		/// The two labels name the choices; the chosen value is sent as rsAmount in the transport.
		/// </summary>
		[BooleanSelector("Is not empty", "Is empty")]
		private BooleanSelector rsAmount;
	}

	/// <summary>
	/// Inherits every criterion and the whole transport mapping. Only the listed order differs: it
	/// omits RemoteSystems, Statuses, Login, Nickname and PlayerShortId, though those properties
	/// still exist and are still sent.
	/// </summary>
	[Serializable]
	[Paging]
	[ClassVersion("1.7")]
	internal class BLRemoteActivityHistoryForPlayerFilter : BLRemoteActivityHistoryFilter
	{
		/// <summary>
		/// Relies on the base server constructor to set the default date range.
		/// </summary>
		protected BLRemoteActivityHistoryForPlayerFilter( IServer server ) : base( server ) {}

		protected BLRemoteActivityHistoryForPlayerFilter( SerializationInfo si, StreamingContext ctx)
			: base(si, ctx) {}

		public override string[] GetOrderProperties()
		{
			return new[]
			{
				"Date",
				"Wallets", "Activity", "Category", "SourceId", "RsAmount", "InternalId", "Comment"
			};
		}

	    #region Class Instantiate
	    /// <summary>
	    /// Implicitly calls the base parameterless constructor, so date stays null here as it does
	    /// in the base.
	    /// </summary>
	    protected BLRemoteActivityHistoryForPlayerFilter()
		{ }
	    #endregion

	}
}
