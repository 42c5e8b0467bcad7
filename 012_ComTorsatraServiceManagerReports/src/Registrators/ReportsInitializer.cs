/*
 * Builds one descriptor per explorer, ten in all, once, in a private constructor reached through
 * the static Instance. The descriptors are indexed by each descriptor's Id. GetTreeActions looks
 * up an explorer by that id and returns its full action tree, so callers must pass an id that one
 * of these descriptors carries.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.AgentExplorer;
using Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.BotExplorer;
using Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ClanExplorer;
using Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.PlayerExplorer;
using Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.PokerWindfallExplorer;
using Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer;
using Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.SimulatorStrategyExplorer;
using Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.SitNGoExplorer;
using Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.TournamentExplorer;
using Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.WebmasterExplorer;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;

namespace Com.Torsatra.ServiceManager.Reports.Registrators
{
    /// <summary>
    /// The explorers of the reports part, keyed by explorer id.
    /// </summary>
    public class ReportsInitializer : IReports
    {
        public static ReportsInitializer Instance { get; } = new ReportsInitializer();

        private ReportsInitializer()
        {
            ExplorerDescriptor[] explorers =
            {
                new ServerExplorerDescriptor(),
                new PlayerExplorerDescriptor(),
                new WebmasterExplorerDescriptor(),
                new SitNGoExplorerDescriptor(),
                new TournamentExplorerDescriptor(),
                new PokerWindfallExplorerDescriptor(),
                new AgentExplorerDescriptor(),
                new BotExplorerDescriptor(),
                new SimulatorStrategyExplorerDescriptor(),
                new ClanExplorerDescriptor()
            };
            // A duplicate Id among the descriptors makes ToDictionary throw while the singleton is
            // being created, so every explorer needs a distinct Id.
            Explorers = explorers.ToDictionary(explorer => explorer.Id);
        }

        public IReadOnlyDictionary<string, ExplorerDescriptor> Explorers { get; }

        public IReadOnlyList<ITreeConfigActionItem> GetTreeActions(string explorerId)
        {
            // An unknown explorer id throws KeyNotFoundException from the dictionary indexer.
            return Explorers[explorerId].AllActionTree;
        }
    }
}
