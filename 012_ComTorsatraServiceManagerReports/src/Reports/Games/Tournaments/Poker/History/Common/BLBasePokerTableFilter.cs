/*
 * Collects the user's choices for a poker tournament table report and turns them into a
 * TPokerTournamentTableFilter for the transport layer. The choices are player login, nickname or
 * short ID lists, a date range, a hand number and a set of tournament GUIDs. GetTransport creates
 * the empty transport filter and passes it to InitFilter. InitFilter copies each value across,
 * then hands the filter to the base class to add its common fields.
 */
using System;
using System.Runtime.Serialization;

using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common.UploadFilter;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.TransportLayer;

using TLConverter = Com.Torsatra.ServiceManager.Reports.Common.TLConverter;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Common
{
	#region BLBasePokerTableFilter

	internal abstract class BLBasePokerTableFilter : BLReportBaseFilter, IGUIDListFilter
	{
		#region Variables & Properties

		[field: QueryFilterSelector(QueryFilterTypeKey.GamerLogin)]
		[FilterCategory]
		[DisplayText("Player login")]
		[EditMaskString(EditMaskKeys.Login)]
		[UploadFilterDataText("logins")]
		public UploadFilterData<string> PlayerLogin { get; set; }

		[field: QueryFilterSelector(QueryFilterTypeKey.GamerNickname)]
		[FilterCategory]
		[DisplayText("Player nickname")]
		[EditMaskString(EditMaskKeys.Login)]
		[UploadFilterDataText("nicknames")]
		public UploadFilterData<string> PlayerNickname { get; set; }

		[field: QueryFilterSelector(QueryFilterTypeKey.GamerShortId)]
		[FilterCategory]
		[DisplayText("Short ID")]
		[Feature(FeatureKeys.SHORT_ID)]
		[EditMaskString(EditMaskKeys.ShortID)]
		[UploadFilterDataText("short IDs")]
		public UploadFilterData<int?> PlayerShortId { get; set; }

		[FilterCategory]
		[DisplayText("Date period")]
		public BLDateTimeRange DatePeriod { get; set; }

		[FilterCategory]
		[DisplayText("Hand #")]
		[EditMaskString(EditMaskKeys.PositiveNumeric)]
		public long? Hand { get; set; }

		/// <summary>
		/// The backing field is marked NonSerialized, so default runtime serialization skips it;
		/// the value reaches the transport only through InitFilter.
		/// </summary>
		[field: NonSerialized]
		public BLGUIDList Ids { get; set; }

		#endregion

		#region Construction

		protected BLBasePokerTableFilter()
		{
		}

		protected BLBasePokerTableFilter(IServer server)
			: base(server)
		{
		}

		protected BLBasePokerTableFilter(SerializationInfo si, StreamingContext ctx)
			: base(si, ctx)
		{
		}

		#endregion


		#region Transport

		public override object GetTransport()
		{
			TPokerTournamentTableFilter tg = new TPokerTournamentTableFilter();
			InitFilter(tg);
			return tg;
		}

		/// <summary>
		/// Expects a TPokerTournamentTableFilter; any other TBaseFilter makes the cast throw an
		/// InvalidCastException.
		/// </summary>
		protected override TBaseFilter InitFilter(TBaseFilter baseFilter)
		{
			TPokerTournamentTableFilter filter = (TPokerTournamentTableFilter)baseFilter;

			filter.datePeriod = TLConverter.PrepareDateRange(DatePeriod, false);
			filter.hand = Hand;
			filter.tournamentGuids = TLConverter.PrepareGUIDArray(Ids);
			// Each player selector gets a new transport object before SetUploadFilterData fills it
			// from the matching upload data. So nickname, login and short ID always hold objects
			// on the filter, even when their upload data was left empty.
			filter.nickname = new TGamerNickname();
			SetUploadFilterData(PlayerNickname, filter.nickname);
			filter.login = new TGamerLogin();
			SetUploadFilterData(PlayerLogin, filter.login);
			filter.shortId = new TGamerShortId();
			SetUploadFilterData(PlayerShortId, filter.shortId);

			// The base class fills its shared fields last, and its return value is what this
			// method returns.
			return base.InitFilter(filter);
		}

		#endregion
	}

	#endregion
}
