/*
 * Records one comp-point exchange by a user: the comp-points amount, the resulting pocket cash,
 * the exchange type and an optional date.
 */
using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TCompPointsExchange: TIdentifiableTransportObject
    {
        public TPocketMoney cash;
        public TMoney compPoints;
        public DateTime? date;
        public TGuid exchangeType;
        public TUser user;
    }
}
