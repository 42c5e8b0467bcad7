/*
 * Pairs a place range with one value per players-count column, in column order. Values wraps the
 * given list read-only without copying it, and PlacesIndice gives the range's string form.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BaseUI;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.PayoutTable
{
    internal class BLPayoutTableRow
    {
        private readonly BaseRange<int> placesIndice;
        private readonly List<decimal> values;

        public BLPayoutTableRow(BaseRange<int> placesIndice, List<decimal> values)
        {
            this.placesIndice = placesIndice;
            this.values = values;
        }

        #region Object

        public BaseRange<int> PlacesIndiceRange { get { return placesIndice; } }

        public IEnumerable<decimal> Values { get { return this.values.AsReadOnly(); } }

        public string PlacesIndice { get { return placesIndice.ToString(); } }
        #endregion


    }
}
