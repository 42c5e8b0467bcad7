/*
 * Referral payout details: nullable players count plus TPromoBonusCounters, the same fields as
 * TPlayerLevelPayoutDetails.
 */
using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
	public class TP2PReferringPayoutDetails : TAbstractPromotionPayoutDetails
	{
		public Int64?               playersCount;
		public TPromoBonusCounters  promoBonusCounters;
	}
}
