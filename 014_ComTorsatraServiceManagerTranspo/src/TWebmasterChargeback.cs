/*
 * Records a chargeback amount linking a player to a webmaster, with nullable date.
 */
using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TWebmasterChargeback : TIdentifiableTransportObject
    {
        public TMoney amount;
        public DateTime? date;
        public TPlayer player;
        public TWebmaster webmaster;
    }
}
