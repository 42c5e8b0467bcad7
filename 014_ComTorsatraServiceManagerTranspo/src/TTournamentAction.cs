/*
 * Records one tournament action with its player identified inline by face, TGuid, login and short
 * id rather than by a nested object, plus per-kind money amounts, operation and registration types
 * and the tournament string.
 */
using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TTournamentAction : TIdentifiableTransportObject
    {
        public TMoney bonusAmount;
        public TMoney cashAmount;
        public DateTime? date;
        public string details;
        public TInitiator initiator;
        public TMoney liveTicketAmount;
        public TGuid operationType;
        public string playerFace;
        public TGuid playerGuid;
        public string playerLogin;
        public int? playerShortId;
        public TGuid registrationType;
        public TMoney ticketAmount;
        public TMoney tmTicketAmount;
        public string tournament;
        public TMoney tournamentMoneyAmount;
        /// <summary>
        /// Three states: null when unknown, otherwise true or false.
        /// </summary>
        public bool? wasPrizeTicket;
    }
}
