/*
 * Gathers everything the report wizard needs into one bean. It holds report type identifiers with
 * display names from the server constants, top player settings and the default wallet currency
 * from session data, and one flag per feature queried through FeatureManager. The wizard is then
 * shown modally. When it saves, the bean's Save delegate turns bean.RequestedReportWizard into its
 * transport and calls CREATE_REQUESTED_REPORT asynchronously, expecting a BLRequestedReport back.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Report;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.CreateReport
{
    /// <summary>
    /// Fills the wizard bean from the server's session data and features, opens the wizard, and on
    /// Save sends the chosen report type and filter to the server.
    /// </summary>
    internal class CreateRequestedReportActionLogic
    {
        private readonly IServer server;

        public CreateRequestedReportActionLogic(IServer server)
        {
            this.server = server;
        }

        public void Call()
        {
            // Session data comes from the shared per-server cache and is read once for this call.
            var sessionData = SessionDataCache.Instance[server];
            var constants = sessionData.Constants;
            var types = constants.RequestedReportTypes;
            var featureManager = FeatureManager.Instance;
            // The collection initializer uses Add, so two report types sharing one identifier
            // would throw here before the wizard opens.
            var bean = new RequestedReportBean
            {
                ReportTypes = new Dictionary<BLBaseGUID, string>
                {
                    { types.TopPlayers, "Top players" },
                    { types.PlayersDepositLimits, "Players deposit limits" },
                    { types.RevenuePerSlotMachineAvailabilityType, "Revenue per slot machine" },
                    { types.TournamentStatistics, "Tournament statistics" },
                    { types.WinnersLosersList, "Winners and losers list" },
                    { types.PlayersExclusions, "Players exclusions" },
                    { types.PlayersBalanceTurnoverPerFace, "Players balance turnover per face" },
                    { types.PlayersStackInActiveTournaments, "Players stack in active tournaments" },
                    { types.RakeForStakes, "Rake for stakes" },
                    { types.RevenueFromMicroGamingBingo, "Revenue from Microgaming bingo" },
                    { types.RevenuePerClientFromClub, "Revenue per client from club" },
                    { types.RevenuePerClientFromClubByDays, "Revenue per client from club by days" },
                    { types.RevenuePerClientType, "Revenue per client type" },
                    { types.RevenuePerCountry, "Revenue per country" },
                    { types.RevenuePerFace, "Revenue per face" },
                    { types.RevenuePerFaceByDays, "Revenue per face by days" },
                    { types.Transactions, "Transactions" }
                },
                RequestedReportTypes = types,
                TopPlayersFilterTypes = constants.TopPlayersFilterType,
                TopPlayersColumnsConfig = sessionData.TopPlayersColumnsConfig,
                CurrencyCode = sessionData.DefaultWalletCurrencyCode,
                IsMultipleGeneralWallets = featureManager.HasFeature(new Feature(FeatureKeys.MULTIPLE_GENERAL_WALLETS), server),
                FinancialActivityEnabled = featureManager.HasFeature(new Feature(FeatureKeys.DEPOSITS), server),
                ClubGamesEnabled = featureManager.HasFeature(new Feature(FeatureKeys.RING_GAMES_BASE), server),
                TournamentsEnabled = featureManager.HasFeature(new Feature(FeatureKeys.TOURNAMENTS), server),
                CasinoGamesEnabled = featureManager.HasFeature(new Feature(FeatureKeys.CASINO_GAMES), server),
                RemoteGamesEnabled = featureManager.HasFeature(new Feature(FeatureKeys.REMOTE_GAMES_BASE), server)
            };
            // The lambda reads bean.RequestedReportWizard only when invoked, so the wizard form
            // must set it before calling Save.
            bean.Save = () => SimplifiedServiceCall.AsyncCall(MethodIdCM.CREATE_REQUESTED_REPORT, server,
                new object[] { bean.RequestedReportWizard.CreateTransport() }, typeof(BLRequestedReport));
            // Modal: Call returns only after the wizard has closed.
            new RequestedReportWizardForm(bean, server).ShowDialog();
        }
    }
}
