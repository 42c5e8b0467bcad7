/*
 * Full slot machine record: bank, bets, payouts and jackpot amounts as TMoney, gain percentages
 * split between TDecimal and Double, nullable creation and release dates, room identity and
 * activity, counts of rounds and sessions as long, and creator, holder and waiting-list gamers.
 */
using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TSlotMachine : TIdentifiableTransportObject
    {
        public bool active;
        public TGuid availabilityType;
        public TMoney bankAmount;
        public TMoney bets;
        public TMoney coinValue;
        public Nullable<DateTime> creationDate;
        public TGamer creator;
        public string face;
        public TMoney gainLoss;
        public TDecimal gainLossPercent;
        public Double gainPercent;
        public string gameName;
        public TGamer holder;
        public TMoney jackpotAmount;
        public TMoney jackpotFee;
        public string jackpotName;
        public string name;
        public Double payoutPercent;
        public TMoney payouts;
        public Nullable<DateTime> releaseDate;
        public bool roomActive;
        public TGuid roomId;
        public string roomName;
        public long rounds;
        public long sessions;
        public TGuid status;
        public bool testMode;
        public bool useJackpot;
        /// <summary>
        /// The flag and payoutPercent are separate fields, so setting one does not change the
        /// other.
        /// </summary>
        public bool usePayoutPercent;
        public TGuid usedGameParameters;
        public TGamer[] waitingList;
        public TGuid weightTable;
    }
}
