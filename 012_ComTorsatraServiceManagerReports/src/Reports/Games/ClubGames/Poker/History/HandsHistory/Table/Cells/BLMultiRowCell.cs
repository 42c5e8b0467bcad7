/*
 * Holds a nested set of cells. CellsFactory builds each subcell recursively with the same server,
 * so subcells can themselves be multi-row cells. A null subcells list gives an empty array.
 */
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory.Table.Cells
{
    internal class BLMultiRowCell : BLCell
    {
        public BLMultiRowCell(TMultiRowCell transport, IServer server) : base(transport)
        {
            Subcells = transport.subcells != null
                ? transport.subcells.Select(cell => CellsFactory.Create(cell, server)).ToArray()
                : new BLCell[0];
        }

        public BLCell[] Subcells { get; }
    }
}
