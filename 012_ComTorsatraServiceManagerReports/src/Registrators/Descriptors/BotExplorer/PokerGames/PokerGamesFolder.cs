/*
 * Builds the "Poker games" folder, whose only entry is the bot poker tables descriptor.
 */
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.BotExplorer.PokerGames
{
    public class PokerGamesFolder : ReportFolder
    {
        public PokerGamesFolder() : base("Poker games", 
            new BotPokerTableDescriptor())
        {
        }
    }
}
