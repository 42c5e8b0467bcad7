/*
 * Formats a revenue per country filter view for house and remote currencies into display values
 * once, in the constructor, and Properties lists them by label in a fixed order. The month comes
 * from separate year and month fields, currencies and countries use their own formatters, and the
 * session type and remote system ids are turned into names from two different kinds of source.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.ViewReport;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.RevenuePerCountryHouseAndRemoteCurrencies
{
    /// <summary>
    /// Read-only list of the revenue per country filter for house and remote currencies a report
    /// was requested with.
    /// </summary>
    internal class BLRevenuePerCountryHouseAndRemoteCurrenciesFilterView : BLBaseReportFilterView
    {
        private readonly string reportingMonth;
        private readonly (bool, IReadOnlyList<string>)? gameCurrencies;
        private readonly (bool, IReadOnlyList<string>)? gameSessionTypes;
        private readonly (bool, IReadOnlyList<string>)? remoteSystems;
        private readonly (bool, IReadOnlyList<string>)? playerCountries;

        public BLRevenuePerCountryHouseAndRemoteCurrenciesFilterView(TRevenuePerCountryHouseAndRemoteCurrenciesFilterView transport, IServer server)
            : base(transport, server)
        {
            reportingMonth = FormatYearMonth(transport.reportingYyear, transport.reportingMonth);
            gameCurrencies = FormatWallets(transport.gameCurrencies, transport.allGameCurrencies);
            // Session types are looked up in a dictionary named by a string id.
            gameSessionTypes = FormatDictionary("DYID_ONLINE_PLAYERS_SESSION_TYPE", transport.gameSessionTypes, transport.allGameSessionTypes);
            // Remote system names come from the server's session data held by the base view rather
            // than from a named dictionary, through the FormatDictionary overload that takes a
            // lookup source.
            remoteSystems = FormatDictionary(sessionData.RemoteSystemsConfig.RemoteSystemNames, transport.remoteSystems, transport.allRemoteSystems);
            playerCountries = FormatCountries(transport.playerCountries, transport.allPlayerCountries);
        }

        public override IReadOnlyList<(string, object)> Properties =>
            new List<(string, object)>
            {
                ("Reporting month", reportingMonth),
                ("Game currency", gameCurrencies),
                ("Game session type", gameSessionTypes),
                ("Remote system", remoteSystems),
                ("Player country", playerCountries),
            };
    }
}
