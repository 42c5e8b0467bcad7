/*
 * Converts a transport table into header captions, body rows and footer rows. BLRow builds each
 * row, and CellsFactory builds its cells with the same server. All three lists are filled once in
 * the constructor and are exposed only through read-only wrappers.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory.Table.Rows;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory.Table
{
    internal class BLTable
    {
        private readonly List<string> captions;
        private readonly List<BLRow> rows;
		private readonly List<BLRow> footer;

        public BLTable(TTable transport, IServer server)
        {
            // Captions come from the first header row only. With no header the list holds one
            // empty string. A header with no rows makes First throw.
            captions = transport.header == null
                ? new List<string> {string.Empty}
                : transport.header.rows.First().cells.Select(cell => cell.content).ToList();

            rows = GetRows(transport.body, server);
	        footer = GetRows(transport.footer, server);
        }

        private static List<BLRow> GetRows(TRows rows, IServer server)
        {
            // A missing TRows and a missing rows list both give an empty list, so body and footer
            // are never null.
            var transRows = rows?.rows;

            return transRows == null
                ? new List<BLRow>()
                : transRows.Select(row => new BLRow(row, server)).ToList();
        }

        public IReadOnlyList<string> Captions
        {
            get { return captions.AsReadOnly(); }
        }

        public IReadOnlyList<BLRow> Rows
        {
            get { return rows.AsReadOnly(); }
        }

		public IReadOnlyList<BLRow> Footer
		{
			get { return footer.AsReadOnly(); }
		}
	}
}
