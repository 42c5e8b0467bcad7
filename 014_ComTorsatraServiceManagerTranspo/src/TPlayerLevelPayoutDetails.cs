/*
 * Player level payout details: nullable players count and TPromoBonusCounters, matching
 * TP2PReferringPayoutDetails.
 */
using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
	public class TPlayerLevelPayoutDetails : TAbstractPromotionPayoutDetails
	{
		public Int64?               playersCount;
		public TPromoBonusCounters  promoBonusCounters;
	}
}
