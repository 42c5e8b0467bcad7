/*
 * Rummy totals per table: pot, average pot, rake and fee as TMoney, a hand count,
 * rakedHandsPercent stored as an int, and nullable start and finish dates; settingId matches the
 * field of the same name in TRummyTableGroupFilter.
 */
using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TRummyTable : TIdentifiableTransportObject
    {
        public TMoney averagePot;
        public TMoney compPoints;
        public TMoney fee;
        public Nullable<DateTime> finishDate;
        public string gameName;
        public int hands;
        public string name;
        public TMoney pot;
        public TMoney rake;
        public int rakedHandsPercent;
        public int scoreLimit;
        public TGuid settingId;
        public TGuid shareType;
        public TMoney stake;
        public Nullable<DateTime> startDate;
        public TGuid tableId;
    }
}
