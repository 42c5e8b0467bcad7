/*
 * Jackpot list filter with array criteria and one guid; cashWallet is a nullable bool, so null is
 * a state separate from false.
 */
using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TJackpotNameListFilter
    {
        public TGuid[] bbjGameTypes;
        public Nullable<bool> cashWallet;
        public TGuid guid;
        public TGuid[] jackpotTypes;
        public TGuid[] statuses;
    }
}
