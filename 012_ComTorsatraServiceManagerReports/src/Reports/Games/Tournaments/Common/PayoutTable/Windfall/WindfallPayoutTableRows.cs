/*
 * Turns a BLWindfallPayoutTable's parallel lists into a list of row objects for editing, and
 * writes the rows back. The constructor walks PrizePool by position and reads the matching
 * Percents and Probabilities entries. Save replaces all three lists on the table with new ones
 * rebuilt from the rows.
 */
using System.Collections.Generic;
using System.Linq;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.PayoutTable.Windfall
{
	class WindfallPayoutTableRows
	{
		private readonly ICollection<WindfallPayoutTableRow> rows;

		public ICollection<WindfallPayoutTableRow> Rows
		{
			get { return rows; }
		}

		// Constructors

		public WindfallPayoutTableRows(BLWindfallPayoutTable table)
		{
			this.rows = new List<WindfallPayoutTableRow>(table.PrizePool.Count);

			int i = 0;
			foreach (decimal prizePool in table.PrizePool)
			{
				// Index i pairs each prize pool with the same position in Percents and
				// Probabilities, so those lists need at least as many entries as PrizePool.
				var placesPercents = new List<decimal>(table.Percents[i]);
				rows.Add(new WindfallPayoutTableRow(prizePool, table.Probabilities[i], placesPercents));

				i++;
			}
		}

		// Methods

		public void Save(BLWindfallPayoutTable payoutTable)
		{
			// Because new lists are assigned, the saved table holds exactly the current rows in
			// their current order.
			payoutTable.PrizePool = new List<decimal>(rows.Count);
			payoutTable.Probabilities = new List<decimal>(rows.Count);
			payoutTable.Percents = new List<List<decimal>>();
			foreach (WindfallPayoutTableRow row in rows)
			{
				payoutTable.PrizePool.Add(row.PrizePool);
				payoutTable.Probabilities.Add(row.Probability);
				payoutTable.Percents.Add(new List<decimal>(row.PlacesPercents));
			}
		}
	}
}
