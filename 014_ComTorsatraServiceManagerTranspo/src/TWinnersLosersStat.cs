/*
 * Gives one player's result row: affiliate, and bets, payouts, rake and income or loss as TMoney,
 * plus a game count as Int64.
 */
using System;
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TWinnersLosersStat
        : TIdentifiableTransportObject
    {
        public TUser affiliate;
        public TMoney bets;
        public Int64 gameCount;
        public TMoney incomeLoss;
        public TMoney payouts;
        public TPlayer player;
        public TMoney rake;
    }
}
