/*
 * Reuses the bot game session statistics action in full and changes only the permission string it
 * reports.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Statistics
{
    class ViewStategyGameSessionStatisticsAction : ViewBotGameSessionStatisticsAction
    {
        protected override string Permission => "View simulator strategy casino game session statistics (Strategy Explorer)";
    }
}
