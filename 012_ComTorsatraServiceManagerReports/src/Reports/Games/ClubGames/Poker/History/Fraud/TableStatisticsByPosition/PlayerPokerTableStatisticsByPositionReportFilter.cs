/*
 * Filters table statistics by position for a chosen set of players. It is serializable and paged.
 * Player IDs are set only through the explicit IGUIDListFilter.Ids member and written into the
 * transport's players field before the position filter and its bases fill in the rest.
 * GetOrderProperties fixes the display order of the filter fields.
 */
using System;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Fraud.TableStatisticsByPosition
{
	[Serializable]
	[Paging]
	[ClassVersion("1.1")]
	internal class PlayerPokerTableStatisticsByPositionReportFilter : BasePokerTableStatisticsByPositionReportFilter, IGUIDListFilter
	{
		/// <summary>
		/// Marked NonSerialized, so after deserialization the list is null until
		/// IGUIDListFilter.Ids is set again.
		/// </summary>
		[NonSerialized] private BLGUIDList playerIds;

		public PlayerPokerTableStatisticsByPositionReportFilter(IServer server) : base(server)
		{
		}

		protected PlayerPokerTableStatisticsByPositionReportFilter(SerializationInfo si, StreamingContext ctx) : base(si, ctx)
		{
		}

		BLGUIDList IGUIDListFilter.Ids
		{
			get { return playerIds; }
			set { playerIds = value; }
		}

		/// <summary>
		/// The transport object must be castable to both TPokerTableStatisticsByPositionFilter and
		/// TPlayerPokerGameStatisticsFilter. Players are written first, then the base call adds
		/// positions and the remaining criteria.
		/// </summary>
		protected override TBaseFilter InitFilter(TBaseFilter baseFilter)
		{
			((TPlayerPokerGameStatisticsFilter) (TPokerTableStatisticsByPositionFilter) baseFilter).players = TLConverter.PrepareGuidArray(playerIds);

			return base.InitFilter(baseFilter);
		}

		/// <summary>
		/// Places the Position selector between Seats and Attributes; the other entries are
		/// inherited filter fields.
		/// </summary>
		public override string[] GetOrderProperties()
		{
			return new[]
			{
				nameof(Date),
				nameof(Games),
				nameof(HighStake),
				nameof(Wallets),
				nameof(Seats),
				nameof(PlayerPosition),
				nameof(Attributes),
				nameof(HandAttributes),
				nameof(Tags),
				nameof(Hands),
				nameof(Net),
				nameof(Bb100),
				nameof(Vpip),
				nameof(Pfr),
				nameof(ThreeBetPf),
				nameof(AttSteal),
				nameof(FoldSteal),
				nameof(StealFromCo),
				nameof(StealFromBtn),
				nameof(SbFoldSteal),
				nameof(BbFoldSteal),
				nameof(BtnFold3Bet),
				nameof(FoldPfAfterR),
				nameof(Cbet),
				nameof(RaiseFcBet),
				nameof(Call3Bet),
				nameof(Fold3Bet),
				nameof(Fold4Bet),
				nameof(Fold5Bet),
				nameof(FoldPostF),
				nameof(CallPostF),
				nameof(RaisePostF),
				nameof(TotalAf),
				nameof(WentToSd),
				nameof(WonAtSd),
			};
		}

		/// <summary>
		/// Leaves playerIds null until the Ids member is assigned.
		/// </summary>
		protected PlayerPokerTableStatisticsByPositionReportFilter()
		{
		}
	}
}
