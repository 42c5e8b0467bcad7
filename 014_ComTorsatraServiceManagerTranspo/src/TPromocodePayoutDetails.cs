/*
 * Promocode payout details: counters, status guid and a non-nullable Int64 usage count that
 * defaults to 0.
 */
using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
	public class TPromocodePayoutDetails : TAbstractPromotionPayoutDetails
	{
		public TPromoBonusCounters  promoBonusCounters;
		public TGuid                promocodeStatus;
		public Int64                promocodeUsages;
	}
}
