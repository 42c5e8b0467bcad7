/*
 * Wraps a rates set as a list row in which an empty level list stands for every level.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CompPoints.ExchangeRates.RatesSets
{
	internal class CPExchangeRatesSetRow
	{
		private readonly BLBaseCompPointsExchangeRatesSet ratesSet;
		private readonly ICollection<BLBaseGUID> allLevels;

		public CPExchangeRatesSetRow(BLBaseCompPointsExchangeRatesSet ratesSet, ICollection<BLBaseGUID> allLevels)
		{
			this.ratesSet = ratesSet;
			// The level list is copied, so later changes to the caller's collection do not change
			// this row.
			this.allLevels = new List<BLBaseGUID>(allLevels);
		}

		public int Order { get; set; }

		public ICollection<BLBaseGUID> LevelIds
		{
			get
			{
				var levelIds = ratesSet.LevelIds;
				// A set with no level ids is shown as covering all levels.
				return levelIds.Any() ? levelIds : allLevels;
			}
			set
			{
				// If the value contains every known level, an empty list is stored instead. With
				// levels {A, B}, {A, B} is stored as empty and {A} is kept as given. When no
				// levels are known, any value is stored as empty.
				ratesSet.LevelIds = allLevels.All(value.Contains) ? new List<BLBaseGUID>() : value;
			}
		}
		
		public BLBaseCompPointsExchangeRatesSet RatesSet
		{
			get { return ratesSet; }
		}
	}
}
