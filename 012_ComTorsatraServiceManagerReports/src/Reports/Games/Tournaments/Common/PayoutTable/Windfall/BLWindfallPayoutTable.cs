/*
 * Holds a windfall payout table as parallel lists: prize pool multipliers, their probabilities,
 * and, for each multiplier, a row of percents paid by place. The public constructor seeds eight
 * defaults, and the transport constructor reads the same lists back from a
 * TWindfallPayoutStructure. Verify looks up PrizePool at each Percents row index, so every row
 * needs a matching multiplier.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.PayoutTable.Windfall
{
	/// <summary>
	/// PayoutTable type that have <see cref="BLPayoutStructureTypes"/> structure type and contains type specific data.
	/// <para>This table holds prize pool multipliers, their probabilities and the percents paid to the best places.</para>
	/// </summary>
	internal class BLWindfallPayoutTable : BLBasePayoutTable
	{
		public BLWindfallPayoutTable(IServer server) : base(server)
		{
			PrizePool = new List<decimal>
			{
				2000M,
				500M,
				100M,
				20M,
				10M,
				6M,
				4M,
				2M
			};
			// The defaults add up to exactly 100 (0.003+0.007+0.03+0.35+0.71+3.9+22.5+72.5), which
			// meets the probability total that Verify requires.
			Probabilities = new List<decimal>
			{
				0.003M,
				0.007M,
				0.03M,
				0.35M,
				0.71M,
				3.9M,
				22.5M,
				72.5M
			};

			Percents = new List<List<decimal>>(PrizePool.Count);

			for (int i = 0; i < PrizePool.Count; i++)
			{
				// One row per multiplier, each paying the whole 100 to first place, so every
				// default row passes the row-sum check.
				Percents.Add(new List<decimal> { 100M });
			}
		}

		protected BLWindfallPayoutTable(TWindfallPayoutStructure obj, IServer server) : base(obj, server)
		{
			PrizePool = TLConverter.GetDecimalArray(obj.prizePool);
			Probabilities = TLConverter.GetDecimalArray(obj.probability);
			Percents = new List<List<decimal>>();
			foreach (TPayoutPercentsRow percentPayoutTable in obj.percents)
			{
				List<decimal> row = percentPayoutTable.percents.Select(TLConverter.GetDecimal).ToList();
				Percents.Add(row);
			}
		}

		public List<decimal> PrizePool { get; set; }
		public List<decimal> Probabilities { get; set; }
		public List<List<decimal>> Percents { get; set; }

		public override BLBaseGUID StructureTypeId => Constants.PayoutStructureTypes.Windfall;

		public override void CopyContentTo(BLBasePayoutTable obj)
		{
			// The cast throws if obj is not a windfall table. New lists, including each inner row,
			// keep later edits to either table from reaching the other.
			var table = (BLWindfallPayoutTable)obj;
			table.PrizePool = new List<decimal>(PrizePool);
			table.Probabilities = new List<decimal>(Probabilities);
			table.Percents = Percents.Select(row => new List<decimal>(row)).ToList();
		}

		protected override TPayoutStructure CreatePayoutStructureTransport()
		{
			var table = new List<TPayoutPercentsRow>(Percents.Count);
			foreach (List<decimal> row in Percents)
			{
				table.Add(new TPayoutPercentsRow { percents = TLConverter.PrepareDecimalArray(row) });
			}

			return new TWindfallPayoutStructure
			{
				prizePool = TLConverter.PrepareDecimalArray(PrizePool),
				probability = TLConverter.PrepareDecimalArray(Probabilities),
				percents = table.ToArray()
			};
		}

		#region verify

		/// <summary>
		/// True when any multiplier occurs more than once; {10, 20, 10} puts two values in the
		/// group for 10.
		/// </summary>
		private bool IsPrizePoolHasDuplicates() =>
			PrizePool.GroupBy(prizePool => prizePool).Where(prizePool => prizePool.Count() > 1)
				.Select(prizePool => prizePool.Key).ToList().Count > 0;

		public override ICollection<string> Verify()
		{
			ICollection<string> errMessages = base.Verify();
			// An empty PrizePool skips every row check, including the probability total.
			if (!PrizePool.Any())
			{
				errMessages.Add(Resources.PAYOUT_TABLE_CANT_BE_EMPTY);
			}
			else
			{
				var index = 0;
				if (IsPrizePoolHasDuplicates())
				{
					errMessages.Add("All values must be different in column 'Prize pool'");
				}

				foreach (List<decimal> best100 in Percents)
				{
					// Each row must total exactly 100, so {50, 30, 20} passes and {50, 30} fails;
					// the message names the row by its multiplier.
					if (best100.Sum() != 100)
					{
						errMessages.Add(string.Format(Resources.TOTAL_VALUE_MUST_BE_EQUALS_IN_ROW, PrizePool[index]));
					}

					// Only the first three places are compared. For {40, 50, 10} the first pass
					// flags places 1 and 2, and for {50, 20, 30} the second pass flags places 2
					// and 3. A single-entry row is skipped.
					for (int i = 0; i < 2 && i + 1 < best100.Count; i++)
					{
						if (best100[i] < best100[i + 1] || (i == 0 && best100.Count > 2 && best100[i] < best100[i + 2]))
						{
							errMessages.Add(string.Format(
								"Prize for {0} place must be greater than or equal to prize for {1} place in row '{2} x buy-in'",
								i + 1, i + 2, PrizePool[index]));
						}
					}

					++index;

					if (Probabilities.Sum() != 100)
					{
						errMessages.Add(Resources.TOTAL_VALUE_MUST_BE_EQUALS_IN_COLUMN_PROBABILITY);
					}
				}
			}

			return errMessages;
		}

		#endregion
	}
}
