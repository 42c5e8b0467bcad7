/*
 * Builds the view of one gamer in a suspicious poker session from transport data. It resolves the
 * gamer and converts the gamer's notes. When an opponent is given, it also converts the opponent's
 * notes and takes the opponent's login. It wraps all of this into a nickname link that carries the
 * notes. Group membership comes from three transport lists. GetWinnerNickname formats the nickname
 * for hands with several winners.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Common.Notes;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.SummaryInfo.PlayerGroups;
using Com.Torsatra.ServiceManager.TransportLayer;
using BLPlayerNotes = Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Common.Notes.BLPlayerNotes;
using PlayerNotesGamerExplorerLink = Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Common.Notes.PlayerNotesGamerExplorerLink;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Fraud.Common
{
    using PlayerNotes = global::Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Common.Notes.PlayerNotes;

    internal class SuspiciousPokerGamerInfo
    {
        protected SuspiciousPokerGamerInfo(
            TSuspiciousPokerGameSessionGamerInfo tPlayerInfo,
            TSuspiciousPokerGameSessionGamerInfo tOpponentInfo,
            IServer server)
        {
            this.Server = server;
            this.Gamer = tPlayerInfo.gamer.GetGamer(server);
            var notes = GetNotes(tPlayerInfo.notes);
            // Without an opponent, the notes hold only the gamer's own note and a null login.
            if (tOpponentInfo != null)
            {
                // The opponent login is taken as received, without PrepareString.
                this.PlayerNoteIconValue = new PlayerNotes(notes, GetNotes(tOpponentInfo.notes), tOpponentInfo.gamer.login);
            }
            else
            {
                this.PlayerNoteIconValue = new PlayerNotes(notes, null, null);
            }

            // The link uses the nickname as its value and shares the same PlayerNotes instance as
            // PlayerNoteIconValue.
            this.NickName = new PlayerNotesGamerExplorerLink(this.Gamer, this.Gamer.Nickname, this.PlayerNoteIconValue);
            this.PlayerGroups = new BLPlayerGroupsInfo(tPlayerInfo.simplyIncludedInGroups, tPlayerInfo.permanentlyIncludedInGroups, tPlayerInfo.permanentlyExcludedFromGroups, server);
        }

        /// <summary>
        /// Returns null for missing transport notes, which BLPlayerNotes itself does not handle.
        /// </summary>
        private static BLPlayerNotes GetNotes(TPlayerNotes tNotes)
        {
            if (tNotes == null)
            {
                return null;
            }

            return new BLPlayerNotes(tNotes);
        }

        public PlayerNotes PlayerNoteIconValue { get; }

        public PlayerNotesGamerExplorerLink NickName { get; }

        public BLGamer Gamer { get; }

        public BLPlayerGroupsInfo PlayerGroups { get; }

        public string GetWinnerNickname(int winnersCount)
        {
            var winnerNickname = this.Gamer.Nickname;
            // With nickname "X" and 3 winners the result is "X +3", counting all winners. With one
            // winner or none, the plain nickname is returned.
            if (winnersCount > 1)
            {
                winnerNickname = string.Format("{0} +{1}", winnerNickname, winnersCount);
            }

            return winnerNickname;
        }

        public IServer Server { get; }
    }
}
