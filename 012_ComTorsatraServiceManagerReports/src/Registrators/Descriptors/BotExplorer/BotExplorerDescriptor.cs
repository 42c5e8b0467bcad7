/*
 * Defines the Bot Explorer: its id and names, a bot summary as the root report, casino and poker
 * game folders as the report tree, and lock and unlock actions. Each property builds new objects
 * on every read, so nothing is shared between calls.
 */
using Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.BotExplorer.CasinoGames;
using Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.BotExplorer.PokerGames;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Bot.SummaryInfo;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.BotExplorer
{
    public class BotExplorerDescriptor : ExplorerDescriptor
    {
        /// <summary>
        /// Id, Name and ShortName are three separate literals; changing one does not change the
        /// others.
        /// </summary>
        public override string Id => "BotExplorer";
        public override string Name => "Bot Explorer";
        public override string ShortName => "BE";
        /// <summary>
        /// A new BotSummaryInfoDescriptor is created on every read of RootReport.
        /// </summary>
        public override ReportDescriptor RootReport => new BotSummaryInfoDescriptor();

        public override ICollection<ITreeConfigReportItem> ReportTree => new ITreeConfigReportItem[]
        {
            new CasinoGamesFolder(),
            new PokerGamesFolder()
        };

        /// <summary>
        /// The override returns IReadOnlyList here, where the report descriptors use IList. The
        /// array holds lock, then unlock.
        /// </summary>
        public override IReadOnlyList<ITreeConfigActionItem> ActionTree => new ITreeConfigActionItem[]
        {
            new LockBotForBotAction(),
            new UnlockBotForBotAction()
        };
    }
}
