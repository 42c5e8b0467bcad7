/*
 * One slot machine session of a bot: machine, room and game names, face, availability type,
 * buy-in, bets, wins and payoff, gain or loss as an amount and a percent, round count, strategy,
 * comment and start and finish dates.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer {
    public class TBotSlotMachineSession : TIdentifiableTransportObject {
        public TGuid availabilityType;
        public TMoney bets;
        public TBotPersonal bot;
        public TMoney buyIn;
        public string comment;
        public string face;
        public System.Nullable<System.DateTime> finishDate;
        public TMoney gainLossAmount;
        public TDecimal gainLossPercent;
        public string gameName;
        public TGuid gameSessionId;
        public string machineName;
        public TMoney payOff;
        public TGuid roomGuid;
        public string roomName;
        public int rounds;
        public System.Nullable<System.DateTime> startDate;
        public TBotStrategySummaryInfo strategy;
        public TMoney win;

        public TBotSlotMachineSession() {
        }
    }
}
