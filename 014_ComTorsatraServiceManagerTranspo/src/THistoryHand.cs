/*
 * Record of one played hand: identity and number, game and table references, optional start and
 * end dates, counts of players and seats, rake and comp points, tournament references, and arrays
 * of bans, captchas, third-party software and winners. TPokerHand extends it and
 * TPlayerHistoryHand embeds it.
 */
using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class THistoryHand : TIdentifiableTransportObject
    {
        public TBanInfo[] bans;
        public bool bountyJackpotWin;
        public TCaptcha[] captchas;
        public TMoney compPoints;
        public DateTime? endDate;
        public string gameName;
        /// <summary>
        /// level is a nullable int, so a hand without a level carries null.
        /// </summary>
        public int? level;
        public string name;
        public long number;
        public int playersCount;
        public TMoney rake;
        public int roundNumber;
        public int seats;
        public DateTime? startDate;
        public TGuid[] tableAttributes;
        public TGuid tableId;
        public bool tableSettingActive;
        public TGuid tableSettingsId;
        public TPlayerThirdPartySoft[] thirdPartySoft;
        public TGuid tournamentId;
        public string tournamentName;
        public TGuid tournamentSettingId;
        public TGuid tournamentType;
        public TGameWinner[] winners;
    }
}
