/*
 * Result of one settings load: the settings, which may be null when there are none, and level
 * names keyed by id.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CompPoints.ExchangeRates
{
    internal class EditExchangeRatesBean
    {
        public ICollection<BLCompPointsExchangeRateSettings> CompPointsExchangeRateSettings { get; set; }

        public IReadOnlyDictionary<BLBaseGUID, string> Levels;
    }

}
