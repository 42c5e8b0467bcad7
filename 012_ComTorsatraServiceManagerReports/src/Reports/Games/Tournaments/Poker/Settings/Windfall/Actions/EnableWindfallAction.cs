/*
 * Reuses the Sit & Go enable behaviour for windfall settings and changes only the menu caption and
 * the permission name that gates the command.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Sit_N_Go;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Windfall.Actions;

internal class EnableWindfallAction : EnableSitNGoAction
{
    public override string GetCaption()
    {
        return "Enable windfall";
    }

    protected override string Permission
    {
        get
        {
            return "Enable poker windfall setting";
        }
    }
}
