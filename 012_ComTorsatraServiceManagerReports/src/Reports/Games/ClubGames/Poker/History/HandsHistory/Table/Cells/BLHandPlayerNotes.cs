/*
 * Copies one note's mark, nickname and text from the transport object. BLPlayerNotesCell builds
 * one of these for each transport note.
 */
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory.Table.Cells
{
    internal class BLHandPlayerNotes
    {
        public BLHandPlayerNotes(THandPlayerNotes transport)
        {
            Mark = transport.mark;
            Nickname = transport.nickname;
            Text = transport.text;
        }

        public string Mark { get; }
        public string Nickname { get; }
        public string Text { get; }
    }
}
