/*
 * Records one game-bonus exchange: amount, operation type, bonus id, player, initiator, comment
 * and nullable date.
 */
using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TGameBonusExchange : TIdentifiableTransportObject
    {
        public TMoney amount;
        public string comment;
        public DateTime? date;
        public TGuid gameBonusId;
        public TInitiator initiator;
        public TGuid operationType;
        public TPlayer player;
    }
}
