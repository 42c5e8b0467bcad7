/*
 * Carries one detailed transaction history entry as public fields with no logic: several
 * initial*Balance fields next to per-kind *Amount fields, plus operationType, initiator, user and
 * a free-text details string. Nothing in this class relates an initial balance to its amount, so
 * any balance arithmetic is the filler's job; the nullable date stays null when unset.
 */
using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TDetailedTransactionHistory : TIdentifiableTransportObject
    {
        public TMoney bonusAmount;
        public TMoney cashAmount;
        public DateTime? date;
        public string details;
        public TMoney gameBonusAmount;
        public TMoney initialBalance;
        public TMoney initialBonusBalance;
        public TMoney initialGameBonusBalance;
        public TMoney initialLiveTicketBalance;
        public TMoney initialTicketBalance;
        public TMoney initialTmTicketBalance;
        public TMoney initialTournamentMoneyBalance;
        public TInitiator initiator;
        public TMoney liveTicketAmount;
        public TGuid operationType;
        public TMoney ticketAmount;
        public TMoney tmTicketAmount;
        public TMoney tournamentMoneyAmount;
        public TUser user;
    }
}
