/*
 * Holds the user's settings for the tournament actions history report and turns them into a
 * TTournamentActionsHistoryFilter sent to the server. OperationTypes is abstract, so each concrete
 * filter supplies its own storage and dictionary for it. GetTransport copies the date range,
 * initiators, operation types and tournament ids. It then fills the login and short-ID parts from
 * upload data and calls InitFilter last.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;
using System;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Attributes;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters.Initiator;
using Com.Torsatra.ServiceManager.Reports.Common.UploadFilter;
using Com.Torsatra.ServiceManager.Reports.Registrators;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.History.Report.ActionsHistory
{
	internal abstract class BLBaseTournamentActionsHistoryFilter : BLReportBaseFilter, IGUIDListFilter
	{
		/// <summary>
		/// The backing field is excluded from serialization, so a deserialized filter has null Ids
		/// until they are set again. These GUIDs go to tournamentGuids in the transport.
		/// </summary>
		[field: NonSerialized]
		public BLGUIDList Ids { get; set; }

		[FilterCategory]
		[EditMaskString(EditMaskKeys.Login)]
		[DisplayText("Player")]
		[UploadFilterDataText("logins")]
		[field: QueryFilterSelector(QueryFilterTypeKey.PlayerLogin)]
		public UploadFilterData<string> PlayerLogin { get; set; }

		[FilterCategory]
		[EditMaskString(EditMaskKeys.PlayerShortId)]
		[DisplayText("Short ID")]
		[Feature(new FeatureKeys[] { FeatureKeys.SHORT_ID })]
		[UploadFilterDataText("short IDs")]
		[field: QueryFilterSelector(QueryFilterTypeKey.PlayerShortId)]
		public UploadFilterData<int?> PlayerShortId { get; set; }

		[DisplayText("Operation type")]
		[FilterCategory]
		public abstract ListSelector OperationTypes { get; set; }

		[DisplayText("Date period")]
		[FilterCategory]
		public BLDateTimeRange Date { get; set; }

		[DisplayText("Initiator")]
		[EditMaskString(EditMaskKeys.Initiator)]
		[InitiatorTypes(new InitiatorType[] { InitiatorType.Admin, InitiatorType.Player, InitiatorType.Agent, InitiatorType.Affiliate })]
		[FilterCategory]
		public InitiatorFilters InitiatorFilters { get; set; }

		protected BLBaseTournamentActionsHistoryFilter()
		{
		}

		protected BLBaseTournamentActionsHistoryFilter(IServer server)
			: base(server)
		{
		}

		protected BLBaseTournamentActionsHistoryFilter(SerializationInfo si, StreamingContext ctx)
			: base(si, ctx)
		{
		}

		public override object GetTransport()
		{
			// login and shortId start as empty objects so that SetUploadFilterData has a target to
			// write the player logins and short IDs into.
			TTournamentActionsHistoryFilter tTournamentActionsHistoryFilter = new TTournamentActionsHistoryFilter
			{
				date = TLConverter.PrepareDateRange(Date),
				initiators = ConvertInitiatorFilters(InitiatorFilters),
				operationTypes = TLConverter.PrepareGUIDArray(OperationTypes),
				tournamentGuids = TLConverter.PrepareGUIDArray(Ids),
				login = new TPlayerLogin(),
				shortId = new TPlayerShortId()
			};
			SetUploadFilterData(PlayerLogin, tTournamentActionsHistoryFilter.login);
			SetUploadFilterData(PlayerShortId, tTournamentActionsHistoryFilter.shortId);
			// Runs after every field of the transport has been filled.
			InitFilter(tTournamentActionsHistoryFilter);
			return tTournamentActionsHistoryFilter;
		}

		public override string[] GetOrderProperties()
		{
			// Sets the order of the filter editors. Each entry must match a property name exactly.
			return new string[5] { "Date", "OperationTypes", "PlayerLogin", "PlayerShortId", "InitiatorFilters" };
		}
	}
}
