/*
 * Holds the criteria for the winners and losers list report and converts them into a
 * TWinnersLosersListFilter. The constructor creates every range, selector and face filter, all
 * exposed through get-only properties, so callers change them in place rather than replace them.
 * It also fills the remote system selector from the session configuration and sets the boolean
 * defaults. CreateTransport maps each property through a TLConverter helper. Bet, win, revenue and
 * net external operation bounds become decimal ranges, and the counts of hands, rounds,
 * tournaments and visits become long ranges.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.CurrencyFilter;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.History.RemoteSystem;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.CreateReport;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Utils;
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.WinnersLosersList;

internal class BLWinnersLosersListFilter : BLBaseRequestReportFilter
{
    public BLWinnersLosersListFilter(IServer server) : base(server)
    {
        Face = new FaceFilter(server);
        WalletType = new WalletSelector(WalletAttributes.General, server);

        ReportingPeriod = new BLDateTimeRange();
        Win = new BLDecimalRange();
        Bet = new BLDecimalRange();
        Revenue = new BLDecimalRange();
        NetExternalOperations = new BLDecimalRange();
        NumberOfHands = new BLLongRange();
        NumberOfRounds = new BLLongRange();
        NumberOfTournaments = new BLLongRange();
        NumberOfVisits = new BLLongRange();

        ClientTypes = new SessionClientSelector(server);
        // The remote system list is built once, during construction. The base constructor has
        // already run by then, so SessionData and Constants are available here.
        RemoteSystems = new MultiSelector<BLBaseGUID, string>(GetRemoteSystems());

        // By default no player is excluded and all five Show flags are on.
        ExcludePlayersWithoutAnyFinancialActivity = false;
        ShowCasinoGames = true;
        ShowClubGames = true;
        ShowExternalFinancialOperations = true;
        ShowRemoteGamesOfSystems = true;
        ShowTournaments = true;
    }

    public FaceFilter Face { get; }

    public BLDateTimeRange ReportingPeriod { get; }

    public BLDecimalRange Win { get; }

    public BLDecimalRange Bet { get; }

    public BLDecimalRange Revenue { get; }

    public WalletSelector WalletType { get; }

    public BLDecimalRange NetExternalOperations { get; }

    public BLLongRange NumberOfHands { get; }

    public BLLongRange NumberOfRounds { get; }

    public BLLongRange NumberOfTournaments { get; }

    public BLLongRange NumberOfVisits { get; }

    public bool ExcludePlayersWithoutAnyFinancialActivity { get; set; }

    public SessionClientSelector ClientTypes { get; }

    public MultiSelector<BLBaseGUID, string> RemoteSystems { get; }

    public bool ShowCasinoGames { get; set; }

    public bool ShowClubGames { get; set; }

    public bool ShowExternalFinancialOperations { get; set; }

    public bool ShowRemoteGamesOfSystems { get; set; }

    public bool ShowTournaments { get; set; }

    public override WebDocPage WebDocPage => WebDocPages.DOCS_URL_REQREPORTS_WINNERS_LOSERS_START;

    /// <summary>
    /// Builds the id-to-name map for the remote system selector.
    /// </summary>
    private IReadOnlyDictionary<BLBaseGUID, string> GetRemoteSystems()
    {
        // Dictionary.Add throws ArgumentException if two config items share a RemoteSystemId.
        Dictionary<BLBaseGUID, string> result = new();

        BLRemoteSystemsConfig remoteSystemsConfig = SessionData.RemoteSystemsConfig;

        // If there is no remote systems configuration, the method returns an empty dictionary and
        // the selector has no choices.
        if (remoteSystemsConfig != null)
        {
            BLIntegrationTypes integrationTypes = Constants.IntegrationTypes;

            foreach (BLRemoteSystemItem item in remoteSystemsConfig.RemoteSystems)
            {
                // Items whose IntegrationType equals CgSlave3 are left out.
                if (!item.IntegrationType.Equals(integrationTypes.CgSlave3))
                {
                    result.Add(item.RemoteSystemId, item.RemoteSystemName);
                }
            }

            // Only this path passes through SortByValues; the empty result below is returned as it
            // is.
            return result.SortByValues();
        }

        return result;
    }

    public override TReportFilter CreateTransport()
    {
        return new TWinnersLosersListFilter
        {
            faces = TLConverter.PrepareNetworkNamesArray(Face),
            remoteSystems = TLConverter.PrepareGUIDArray(RemoteSystems),
            netExternalOperations = TLConverter.PrepareDecimalRange(NetExternalOperations),
            reportingPeriod = TLConverter.PrepareDateRange(ReportingPeriod),
            win = TLConverter.PrepareDecimalRange(Win),
            bet = TLConverter.PrepareDecimalRange(Bet),
            revenue = TLConverter.PrepareDecimalRange(Revenue),
            walletType = TLConverter.PrepareGuid(WalletType.SelectedWalletId),
            excludePlayersWithoutAnyFinancialActivity = ExcludePlayersWithoutAnyFinancialActivity,
            numberOfHands = TLConverter.PrepareLongRange(NumberOfHands),
            numberOfRounds = TLConverter.PrepareLongRange(NumberOfRounds),
            numberOfTournaments = TLConverter.PrepareLongRange(NumberOfTournaments),
            numberOfVisits = TLConverter.PrepareLongRange(NumberOfVisits),
            clientTypes = TLConverter.PrepareGUIDArray(ClientTypes),
            showCasinoGames = ShowCasinoGames,
            showClubGames = ShowClubGames,
            showExternalFinancialOperations = ShowExternalFinancialOperations,
            showRemoteGamesOfSystems = ShowRemoteGamesOfSystems,
            showTournaments = ShowTournaments
        };
    }
}
