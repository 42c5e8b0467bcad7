/*
 * Turns a TWinnersLosersListFilterView transport into nineteen captioned rows. The constructor
 * formats each field once: switches through FormatBool, count ranges through FormatLongRange,
 * money ranges through FormatMoneyRange in the report's wallet, and lists through the dictionary
 * and face helpers. Remote system names are looked up in the session's remote systems config
 * instead of a named dictionary.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.ViewReport;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.WinnersLosersList
{
    /// <summary>
    /// Read-only list of the winners and losers filter a report was requested with. Money ranges
    /// are shown in the chosen currency.
    /// </summary>
    internal class BLWinnersLosersListFilterView : BLBaseReportFilterView
    {
        /// <summary>
        /// Each field holds text ready to display; the nullable pairs hold formatted lists.
        /// </summary>
        private readonly string reportingPeriod;
        private readonly string wallet;
        private readonly string showExternalFinancialOperations;
        private readonly string netExternalOperations;
        private readonly string showClubGames;
        private readonly string numberOfHands;
        private readonly string showTournaments;
        private readonly string numberOfTournaments;
        private readonly string showCasinoGames;
        private readonly string numberOfRounds;
        private readonly string showRemoteGamesOfSystems;
        private readonly (bool, IReadOnlyList<string>)? remoteSystems;
        private readonly string bet;
        private readonly string win;
        private readonly string revenue;
        private readonly string numberOfVisits;
        private readonly string excludePlayersWithoutAnyFinancialActivity;
        private readonly (bool, IReadOnlyList<string>)? clientTypes;
        private readonly (bool, IReadOnlyList<string>)? faces;

        public BLWinnersLosersListFilterView(TWinnersLosersListFilterView transport, IServer server) : base(transport, server)
        {
            // The wallet id is read once and passed to each money range, so net external
            // operations, bet, win and revenue are all shown in the same currency.
            var walletId = TLConverterBase.GetBaseGUID(transport.walletType);
            reportingPeriod = FormatDateRange(transport.reportingPeriod);
            wallet = FormatWallet(transport.walletType);
            showExternalFinancialOperations = FormatBool("Yes", "No", transport.showExternalFinancialOperations);
            netExternalOperations = FormatMoneyRange(transport.netExternalOperations, walletId);
            showClubGames = FormatBool("Yes", "No", transport.showClubGames);
            numberOfHands = FormatLongRange(transport.numberOfHands);
            showTournaments = FormatBool("Yes", "No", transport.showTournaments);
            numberOfTournaments = FormatLongRange(transport.numberOfTournaments);
            showCasinoGames = FormatBool("Yes", "No", transport.showCasinoGames);
            numberOfRounds = FormatLongRange(transport.numberOfRounds);
            showRemoteGamesOfSystems = FormatBool("Yes", "No", transport.showRemoteGamesOfSystems);
            // The name lookup is taken from the base class sessionData. A fixed false is passed
            // here, where client types pass the transport's all-flag.
            remoteSystems = FormatDictionary(sessionData.RemoteSystemsConfig.RemoteSystemNames, transport.remoteSystems, false);
            bet = FormatMoneyRange(transport.bet, walletId);
            win = FormatMoneyRange(transport.win, walletId);
            revenue = FormatMoneyRange(transport.revenue, walletId);
            numberOfVisits = FormatLongRange(transport.numberOfVisits);
            excludePlayersWithoutAnyFinancialActivity = FormatBool("Yes", "No", transport.excludePlayersWithoutAnyFinancialActivity);
            // Client types are named through the DYID_SESSION_CLIENT dictionary together with the
            // all-flag of the transport.
            clientTypes = FormatDictionary("DYID_SESSION_CLIENT", transport.clientTypes, transport.allClientTypes);
            faces = FormatFaces(transport.faces, transport.allFaces);
        }

        /// <summary>
        /// Row order and captions match the rows of WinnersLosersRequestReportControl.
        /// </summary>
        public override IReadOnlyList<(string, object)> Properties =>
            new List<(string, object)>
            {
                ("Reporting period", reportingPeriod),
                ("Currency", wallet),
                ("External financial operations", showExternalFinancialOperations),
                ("Net external operations", netExternalOperations),
                ("Club games", showClubGames),
                ("Number of hands", numberOfHands),
                ("Tournaments", showTournaments),
                ("Number of tournaments", numberOfTournaments),
                ("Casino games", showCasinoGames),
                ("Number of rounds", numberOfRounds),
                ("Remote games of systems", showRemoteGamesOfSystems),
                ("Remote systems", remoteSystems),
                ("Total bet", bet),
                ("Total win", win),
                ("Total revenue", revenue),
                ("Number of visits", numberOfVisits),
                ("Exclude players without any financial activity", excludePlayersWithoutAnyFinancialActivity),
                ("Client type", clientTypes),
                ("Face", faces),
            };
    }
}
