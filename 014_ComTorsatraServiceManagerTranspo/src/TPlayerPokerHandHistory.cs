/*
 * One player's poker hand as a flat record: stakes, blinds and ante, pot, rake and jackpot fee,
 * the player's stack, bet, win and net, cards as strings, table and tournament references, and
 * optional start and finish dates. Unlike TPlayerHistoryHand, it copies the hand fields instead of
 * embedding THistoryHand.
 */
using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TPlayerPokerHandHistory : TIdentifiableTransportObject
    {
        public TMoney allInCashout;
        public TMoney ante;
        public TMoney bet;
        public TMoney bigBlind;
        public string boardCards;
        public bool boost;
        public TCaptcha captcha;
        public THandHistoryCombination[] combinations;
        public TMoney compPoints;
        public int entryNumber;
        public DateTime? finishDate;
        public string gameName;
        public TGuid gameSessionId;
        public TGamer gamer;
        public long handNumber;
        public TMoney highStake;
        public TMoney initialStack;
        public TMoney jackpotFee;
        public TMoney lowStake;
        public TMoney net;
        public TGuid playerPosition;
        public int players;
        public string pocketCards;
        public TMoney pot;
        public TMoney rake;
        public int seats;
        public TMoney smallBlind;
        public DateTime? startDate;
        public TGuid[] tableAttributes;
        public TGuid tableId;
        public string tableName;
        public bool tableSettingActive;
        public TGuid tableSettingsId;
        public TGuid tournamentId;
        public string tournamentName;
        /// <summary>
        /// Spelled tournamentSettingsId here but tournamentSettingId in THistoryHand, so code that
        /// copies between them has to map the names.
        /// </summary>
        public TGuid tournamentSettingsId;
        /// <summary>
        /// Named tourneyType here, where THistoryHand uses tournamentType.
        /// </summary>
        public TGuid tourneyType;
        public TMoney win;
    }
}
