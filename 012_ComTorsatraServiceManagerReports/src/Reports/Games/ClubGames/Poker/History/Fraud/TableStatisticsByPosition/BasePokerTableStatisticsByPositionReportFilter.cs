/*
 * Adds a player-position list selector on top of the poker game statistics table filter.
 * GetTransport creates a TPokerTableStatisticsByPositionFilter and passes it through InitFilter.
 * Each override writes its own fields and then delegates to its base, so the selected positions
 * are set before the base filter fills the remaining criteria.
 */
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.GameStatistics;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Fraud.TableStatisticsByPosition
{
	internal abstract class BasePokerTableStatisticsByPositionReportFilter : BasePokerGameStatisticsTableReportFilter
	{
		/// <summary>
		/// The selectable positions come from the DYID_PLAYER_POSITION server dictionary.
		/// </summary>
		[DictionarySelector("DYID_PLAYER_POSITION", false)]
		private ListSelector playerPosition;

		protected BasePokerTableStatisticsByPositionReportFilter()
		{
		}

		protected BasePokerTableStatisticsByPositionReportFilter(IServer server) : base(server)
		{
		}

		protected BasePokerTableStatisticsByPositionReportFilter(SerializationInfo si, StreamingContext ctx) : base(si, ctx)
		{
		}

		[FilterCategory]
		[DisplayText("Position")]
		public ListSelector PlayerPosition
		{
			get { return playerPosition; }
			set { playerPosition = value; }
		}

		/// <summary>
		/// The cast requires the by-position transport type; GetTransport always supplies one, but
		/// a caller passing another filter type gets InvalidCastException.
		/// </summary>
		protected override TBaseFilter InitFilter(TBaseFilter baseFilter)
		{
			((TPokerTableStatisticsByPositionFilter) baseFilter).playerPositions = TLConverter.PrepareGUIDArray(PlayerPosition);

			return base.InitFilter(baseFilter);
		}

		public override object GetTransport()
		{
			TPokerTableStatisticsByPositionFilter transportFilter = new TPokerTableStatisticsByPositionFilter();

			return InitFilter(transportFilter);
		}
	}
}
