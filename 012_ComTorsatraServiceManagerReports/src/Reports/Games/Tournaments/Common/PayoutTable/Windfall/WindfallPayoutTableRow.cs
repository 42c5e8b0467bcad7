/*
 * Holds one editable row of a windfall payout table: a prize pool, its probability and the
 * percentages paid to the first three places. The constructor takes up to three place percentages
 * from a list and fills missing ones with zero. PlacesPercents returns them as a fresh three-item
 * list, which is how the row is written back into the table object.
 */
using System.Collections.Generic;
using System.Linq;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.PayoutTable.Windfall
{
	class WindfallPayoutTableRow
	{
		// Fields

		private decimal prizePool;
		private decimal probability;
		private decimal firstPlacePercents;
		private decimal secondPlacePercents;
		private decimal thirdPlacePercents;

		// Constructors

		public WindfallPayoutTableRow(decimal prizePool, decimal probability, List<decimal> placesPercents)
		{
			this.prizePool = prizePool;
			this.probability = probability;
			// A list shorter than three gives zero for the missing places, and items after the
			// third are dropped, so [50, 30, 15, 5] keeps only 50, 30 and 15.
			this.firstPlacePercents = GetPercents(placesPercents, 0);
			this.secondPlacePercents = GetPercents(placesPercents, 1);
			this.thirdPlacePercents = GetPercents(placesPercents, 2);
		}

		// Methods

		private static decimal GetPercents(List<decimal> placesPercents, int index)
		{
			if (placesPercents.Count <= index)
			{
				return decimal.Zero;
			}

			return placesPercents[index];
		}

		// Properties

		public decimal PrizePool
		{
			get { return prizePool; }
			set { prizePool = value; }
		}

		public decimal Probability
		{
			get { return probability; }
			set { probability = value; }
		}

		public decimal FirstPlacePercents
		{
			get { return firstPlacePercents; }
			set { firstPlacePercents = value; }
		}

		public decimal SecondPlacePercents
		{
			get { return secondPlacePercents; }
			set { secondPlacePercents = value; }
		}

		public decimal ThirdPlacePercents
		{
			get { return thirdPlacePercents; }
			set { thirdPlacePercents = value; }
		}

		public decimal SumOfPlacesPercents
		{
			// This is the plain sum of the three percentages, e.g. 50 + 30 + 20 = 100; nothing
			// here requires it to reach 100.
			get { return firstPlacePercents + secondPlacePercents + thirdPlacePercents; }
		}

		public string Delete
		{
			get { return "Delete"; }
		}

		public ICollection<decimal> PlacesPercents
		{
			// The list always has three items, zeros included, so a row built from [60, 40] saves
			// back as [60, 40, 0].
			get { return new List<decimal> {firstPlacePercents, secondPlacePercents, thirdPlacePercents}; }
		}
	}
}
