/*
 * One bonus-code usage record: the amount and the bonus, the code's id and name, the date, the
 * player and a status GUID.
 */
using System;
using Com.Torsatra.ServiceManager.TransportLayer;
#nullable enable

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TBonusCodeStatisticRecord : TIdentifiableTransportObject
    {
        public TMoney? amount;
        public TMoney? bonus;
        public TGuid? bonusCodeId;
        public string? bonusCodeName;
        public DateTime? date;
        public TPlayer? player;
        public TGuid? status;
    }

}
