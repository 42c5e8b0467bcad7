/*
 * Gathers the table and tournament setting services for one server. Both are created together in
 * the constructor and exposed as read-only properties, so callers reach either through one object.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.TableGroups;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common;

internal class OpenSettingService
{
    public OpenSettingService(IServer server)
    {
        TableSetting = new OpenTableSettingService(server);
        TournamentSetting = new OpenTournamentSettingService(server);
    }

    public OpenTableSettingService TableSetting { get; }
    public OpenTournamentSettingService TournamentSetting { get; }
}
