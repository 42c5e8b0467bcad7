/*
 * One tournament seen from both a player and an opponent, each a TOpponentTournamentPlayer, with
 * tournament identity, counts of entries, players and hands, optional start and finish dates, an
 * overlay amount, tags, and TGuid type, status and wallet fields.
 */
using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TOpponentTournament : TIdentifiableTransportObject
    {
        public TGuid[] attributes;
        public int entries;
        public DateTime? finishDate;
        public TGuid game;
        public long handsNumber;
        public string name;
        public TOpponentTournamentPlayer opponent;
        public TMoney overlay;
        public TOpponentTournamentPlayer player;
        public int players;
        public string seriesName;
        public TGuid settingId;
        public DateTime? startDate;
        public TGuid status;
        public string[] tournamentTags;
        public TGuid tournamentType;
        public TGuid walletType;
    }
}
