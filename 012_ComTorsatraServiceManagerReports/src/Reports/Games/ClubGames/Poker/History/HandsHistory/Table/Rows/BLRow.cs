/*
 * Builds one table row by passing each transport cell, in order, to CellsFactory with the given
 * server, and exposes the results through a read-only wrapper.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory.Table.Cells;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory.Table.Rows
{
    internal class BLRow
    {
        private readonly List<BLCell> cells;

        public BLRow(TRow row, IServer server)
        {
            // row.cells must not be null, since Select is called on it directly.
            cells = row.cells.Select(cell => CellsFactory.Create(cell, server)).ToList();
        }

        public IReadOnlyList<BLCell> Cells
        {
            get { return cells.AsReadOnly(); }
        }
    }
}
