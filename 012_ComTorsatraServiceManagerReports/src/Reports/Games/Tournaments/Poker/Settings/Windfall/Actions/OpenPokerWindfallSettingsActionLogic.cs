/*
 * Supplies the windfall-specific parts to the shared open-setting logic. It passes the edit and
 * view permission names to the base constructor and provides a factory that builds the windfall
 * settings action logic for the server field inherited from the base.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Windfall.Core;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Windfall.Actions;

internal class OpenPokerWindfallSettingsActionLogic : BaseOpenTournamentSettingActionLogic
{
    protected override ITournamentSettingActionLogic CreateActionLogic()
    {
        return new PokerWindfallSettingsActionLogic(server);
    }
        
    public OpenPokerWindfallSettingsActionLogic(IServer server): base(server, "Edit poker windfall setting", "View poker windfall setting")
    {
    }
}
