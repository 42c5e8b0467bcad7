/*
 * Adds a single-selection action that opens the prize distribution window for a canceled
 * tournament whose prizes are not yet paid. It is enabled only for that status. Executing it
 * gathers this server's constants, dictionaries and wallet money format into one shared data
 * object. It then builds the repository, rule factory and settings opener and shows the window.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Dictionaries;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.DistributePrizes.View;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.History;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.History.Report;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Common;
using Com.Torsatra.ServiceManager.ReportsBase;
using DevExpress.Mvvm;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.DistributePrizes
{
    internal class DistributePrizesAction : SingleSelectionAction
    {
        /// <summary>
        /// Permission name the base action checks before the action is offered.
        /// </summary>
        protected override string Permission
        {
            get
            {
                return "Distribute prizes on tournament cancellation";
            }
        }

        public override string GetCaption()
        {
            return "Distribute prizes on cancellation";
        }

        /// <summary>
        /// The selected object must implement ITournamentHistory; any other type makes the cast
        /// throw.
        /// </summary>
        protected override bool CheckState(BLBase selectedObject)
        {
            return ((ITournamentHistory)selectedObject).Status == TournamentStatus.CanceledNotPaid;
        }

        protected override void Execute(BLBase selectedObject)
        {
            IServer server = selectedObject.Server;

            var repository = new CanceledTournamentRepository(server);

            BLSessionData sessionData = SessionDataCache.Instance[server];
            BLConstants blConstants = sessionData.Constants;

            ServerDictionaries serverDictionaries = AllDictionaries.Instance.GetDictionaries(server);
            var tournamentHistory = (ITournamentHistory)selectedObject;

            var converter = new PrizesDistributionRuleEnumConverter(
                blConstants.PrizesDistributionRules);

            // Rule names are re-keyed from server dictionary entries to rule enum values by the
            // converter. The money format is taken from the cash wallet matching the tournament's
            // wallet id, so amounts appear in that wallet's format.
            var data = new DistributePrizesData
            {
                FormatProvider = sessionData.ServerFormatProvider,
                PayoutStructureTypes = blConstants.PayoutStructureTypes,
                TournamentTypes = blConstants.TourneyTypes,
                TournamentTypeNames = serverDictionaries.GetDictionary("DYID_TOURNEY_TYPE"),
                RuleNames = converter.ConvertDictionary(
                    serverDictionaries.GetDictionary("DYID_PRIZES_DISTRIBUTION_RULE")),
                MoneyFormat = sessionData.ServerFormatProvider.GetWalletFormat(
                    PocketType.Cash, tournamentHistory.WalletId),
                BanTypes = blConstants.BanTypes,
                BanStatuses = blConstants.BanStatuses,
                WebDocPageUrl = new Helpers.WebDocPageUrl(server.Url)
            };

            // A new Messenger is created for each window, so messages from the rule view models
            // stay within this window.
            var ruleFactory = new RuleViewModelFactory(
                repository, data, server, new Messenger());

            var settingOpener =
                new OpenTournamentSettingService(server);

            var tourneyTypes = new TourneyTypeEnumConverter(blConstants.TourneyTypes);
            // The tournament type is resolved once here and captured by the settings lambda and
            // the enabled check below.
            TourneyTypes tournamentType = tourneyTypes.CreateEnum(tournamentHistory.TourneyType);

            // The open-settings lambda captures the tournament history and type, so it opens the
            // settings of this tournament whenever the window invokes it.
            var window = new DistributePrizesWindow(
                new DistributePrizesViewModel(
                    selectedObject.Guid, repository,
                    new TournamentRepository(server), data,
                    ruleFactory,
                    () => settingOpener.Open(tournamentType, tournamentHistory.SettingsId),
                    settingOpener.IsOpenEnabled(tournamentType)));

            window.Show();
        }
    }
}
