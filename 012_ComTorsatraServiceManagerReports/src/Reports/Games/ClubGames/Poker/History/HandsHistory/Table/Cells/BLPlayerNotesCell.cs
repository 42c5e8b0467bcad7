/*
 * Wraps each transport note in a BLHandPlayerNotes. When the transport has no notes list, Notes is
 * null rather than empty, so callers must check it.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory.Table.Cells
{
    internal class BLPlayerNotesCell : BLCell
    {
        public BLPlayerNotesCell(TPlayerNotesCell transport) : base(transport)
        {
            Notes = transport.notes?.Select(note => new BLHandPlayerNotes(note)).ToList();
        }

        public ICollection<BLHandPlayerNotes> Notes { get; }
    }
}
