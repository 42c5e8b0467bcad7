/*
 * Describes one game room as a flat record: activity and support flags, machine and session
 * counts, money figures for bets, wins, banks and jackpot sums, and payout percentages. Unset
 * value-type fields default to false or zero, while creationDate stays null.
 */
using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TGameRoom : TIdentifiableTransportObject
    {
        public bool active;
        public int activeMachinesCount;
        public TMoney bet;
        public double casinoGainPercent;
        public bool controlled;
        public DateTime? creationDate;
        public TGamer creator;
        public TMoney cumulativeBank;
        public TMoney cumulativeJackpotSum;
        public TMoney gainLossAmount;
        public string gameName;
        public TGuid gameReferenceType;
        public int machinesCount;
        public string name;
        /// <summary>
        /// payoutPercent is a double and realPayoutPercent below is a TDecimal, so the two
        /// percentages arrive through different types and need converting before they are compared.
        /// </summary>
        public double payoutPercent;
        public TDecimal realPayoutPercent;
        public TMoney roomBank;
        public TMoney roomJackpotSum;
        public int sessionsCount;
        public bool supportsComfortablePlay;
        public bool supportsNaturalGame;
        public bool supportsPayoutPercent;
        public TMoney win;
    }
}
