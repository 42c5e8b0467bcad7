/*
 * Builds the "Casino games" folder, whose only entry is the bot slot machine sessions descriptor.
 */
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.BotExplorer.CasinoGames
{
    public class CasinoGamesFolder : ReportFolder
    {
        public CasinoGamesFolder() : base("Casino games",
            new BotSlotMachineSessionForBotDescriptor()
            )
        {
        }
    }
}
