using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
	public class TLeaderboardPayoutDetails : TAbstractPromotionPayoutDetails
	{
		/// <summary>
		/// Leaderboard payout details: drops view, final and instant TPromoBonusCounters, nullable
		/// start and finish dates, participant count, status and type.
		/// </summary>
		public TDropsView           dropsView;
		/// <summary>
		/// Final and instant counters share the TPromoBonusCounters type, so code reading one can
		/// read the other the same way.
		/// </summary>
		public TPromoBonusCounters  finalPromoBonusCounters;
		public TPromoBonusCounters  instantPromoBonusCounters;
		public DateTime?            leaderboardFinishDate;
		public Int64                leaderboardParticipants;
		public DateTime?            leaderboardStartDate;
		public TGuid                leaderboardStatus;
		//common\runtime\transport\base\wkt-base\LeaderboardType.wkt-base.xml
		public TGuid                leaderboardType;
	}
}
