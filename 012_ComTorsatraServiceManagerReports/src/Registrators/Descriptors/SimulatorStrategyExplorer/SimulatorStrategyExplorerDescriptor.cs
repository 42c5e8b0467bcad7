/*
 * Defines the Simulator Strategy Explorer: its id, name and short name, the summary-info report
 * used as its root, the reports and folders listed under it, and the strategy-wide actions.
 * RootReport, ReportTree and ActionTree each build new descriptor and action objects on every
 * read, so callers share no instances. The tree nests in levels: the folders hold the session and
 * table descriptors, and the session descriptor in turn nests the game round report.
 */
using System.Collections.Generic;

using Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.SimulatorStrategyExplorer.CasinoGames;
using Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.SimulatorStrategyExplorer.PokerGames;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Bot.Strategy.Cashier.SimulatorStrategyAdjustments;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Bot.Strategy.SummaryInfo;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Bot.Strategy.SummaryInfo.UniPokerSimulator;

using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.SimulatorStrategyExplorer
{
    public class SimulatorStrategyExplorerDescriptor : ExplorerDescriptor
    {
        public override string Id { get => "SimulatorStrategyExplorer"; }
        public override string Name { get => "Simulator Strategy Explorer"; }
        public override string ShortName { get => "SSE"; }

        public override ReportDescriptor RootReport
        {
            get => new SimulatorStrategySummaryInfoDescriptor();
        }

        public override ICollection<ITreeConfigReportItem> ReportTree
        {
            get => new ITreeConfigReportItem[]
            {
                new SimulatorStrategyBalanceDescriptor(),
                new CasinoGamesFolder(),
                new PokerGamesFolder(),
            };
        }

        /// <summary>
        /// This explorer-level tree is typed IReadOnlyList, unlike the IList returned by the
        /// ReportDescriptor action trees. Its edit action is also the default of the summary-info
        /// descriptor.
        /// </summary>
        public override IReadOnlyList<ITreeConfigActionItem> ActionTree
        {
            get => new ITreeConfigActionItem[]
            {
                new EnableSimulatorStrategyForStrategyAction(),
                new DisableSimulatorStrategyForStrategyAction(),
                new ActionSeparator(),
                new AdjustSimulatorStrategyBalanceForStrategyAction(),
                new EditSimulatorStrategyForStategyAction()
            };
        }
    }
}
