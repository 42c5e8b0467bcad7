/*
 * Narrows this revenue report by game currencies, session types, player countries and remote
 * systems within one reporting month and year.
 */
using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TRevenuePerCountryHouseAndRemoteCurrenciesFilter
        : TReportFilter
    {
        public TGuid[] gameCurrency;

        public TGuid[] gameSessionType;

        public TGuid[] playerCountry;

        public TGuid[] remoteSystem;

        public TGuid reportingMonth;

        public Int32 reportingYyear;
    }
}
