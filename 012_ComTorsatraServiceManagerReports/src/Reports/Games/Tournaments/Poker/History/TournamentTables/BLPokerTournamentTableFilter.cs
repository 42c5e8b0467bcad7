/*
 * Serializable, paged filter for the tournament tables report. It adds a table name and an
 * optional entry number to the base poker table filter. The entry number is tagged with the
 * multi-entry tournaments feature key. InitFilter copies both values into the transport filter,
 * then lets the base fill its own fields and return the result.
 */
using System;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Common;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.TournamentTables
{
	[ClassVersion("1.6")]
	[Serializable]
	[Paging]
	internal class BLPokerTournamentTableFilter : BLBasePokerTableFilter
	{
		protected BLPokerTournamentTableFilter()
		{

		}

		protected BLPokerTournamentTableFilter(IServer server)
			: base(server)
		{
		}

		protected BLPokerTournamentTableFilter(SerializationInfo si, StreamingContext ctx)
			: base(si, ctx)
		{
		}

		private string tableName;
		[FilterCategory]
		[DisplayText("Table name")]
		[EditMaskString(EditMaskKeys.SemiSmallString)]
		public string TableName
		{
			get { return tableName; }
			set { tableName = value; }
		}

		/// <summary>
		/// Null means no entry number was given, and that null is passed on to the transport filter
		/// as is.
		/// </summary>
		private int? entryNumber;
		[FilterCategory]
		[DisplayText("Entry #")]
		[EditMaskString(EditMaskKeys.Integer)]
		[Feature(FeatureKeys.MULTYENTRY_TOURNAMENTS)]
		public int? EntryNumber
		{
			get { return entryNumber; }
			set { entryNumber = value; }
		}

		protected override TBaseFilter InitFilter(TBaseFilter baseFilter)
		{
			// The cast expects a TPokerTournamentTableFilter; any other filter type throws
			// InvalidCastException.
			TPokerTournamentTableFilter filter = (TPokerTournamentTableFilter)baseFilter;

			// The table name passes through TLConverter.PrepareString, while the entry number is
			// copied unchanged.
			filter.tableName = TLConverter.PrepareString(TableName);
            filter.entryNumber = this.entryNumber;

			return base.InitFilter(filter);
		}

		public override string[] GetOrderProperties()
		{
			// Column names here must match the filter's property names, EntryNumber included.
			return new string[] { "DatePeriod", "TableName", "Hand", "PlayerNickname", "PlayerLogin", "PlayerShortId", "EntryNumber" };
		}
	}
}
