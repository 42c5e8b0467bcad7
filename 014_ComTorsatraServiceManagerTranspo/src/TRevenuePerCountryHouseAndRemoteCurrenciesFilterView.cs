/*
 * Uses plural names for the four request filter lists and adds an all* flag for each, keeping
 * reportingMonth and reportingYyear unchanged.
 */
using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TRevenuePerCountryHouseAndRemoteCurrenciesFilterView
        : TReportFilterView
    {
        public bool allGameCurrencies;

        public bool allGameSessionTypes;

        public bool allPlayerCountries;

        public bool allRemoteSystems;

        public TGuid[] gameCurrencies;

        public TGuid[] gameSessionTypes;

        public TGuid[] playerCountries;

        public TGuid[] remoteSystems;

        public TGuid reportingMonth;
        public Int32 reportingYyear;
    }
}
