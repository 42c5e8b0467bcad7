/*
 * Server tree action gated by the "View avatars usage statistics" permission string. When
 * executed, it creates a repository for the given server, wraps it in the statistics view model
 * and shows the statistics window.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Avatars.Statistics.View;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Avatars.Statistics;

public class AvatarsUsageStatisticsAction : ServerTreeAction
{
    protected override string Permission => "View avatars usage statistics";

    public override string GetCaption() => "Avatars usage statistics";

    protected override void Execute(IServer server)
    {
        var repo = new AvatarsPackRepository(server);
        var viewModel = new AvatarsUsageStatsViewModel(repo);

        var window = new AvatarsUsageStatsWindow(viewModel);
        window.Show();
    }
}
