/*
 * Builds an amount cell with a fee and a list of pot chances. Each PotChance copies one pot's
 * amount, number and chance from the transport data.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory.Table.Cells
{
	internal class PotChance
	{
		public PotChance(TPotChance potChance)
		{
			Amount = potChance.amount.GetDecimal();
			// Convert.ToInt32 rounds half to even, so a chance of 12.5 becomes 12 and 13.5 becomes
			// 14.
			Chance = Convert.ToInt32(potChance.chance.GetDecimal());
			Number = potChance.number;
		}

		public decimal Amount { get; }

		public int Chance { get; }

		public int Number { get; }
	}

    internal class AiCCell : BLAmountCell
    {
        public AiCCell(TAiCCell cell) : base(cell)
        {
            Chances = new List<PotChance>(cell.chances.Select(potChance => new PotChance(potChance)));

            Fee = cell.fee.GetDecimal();
        }

        public ICollection<PotChance> Chances { get; }

        public decimal Fee { get; }
    }
}
