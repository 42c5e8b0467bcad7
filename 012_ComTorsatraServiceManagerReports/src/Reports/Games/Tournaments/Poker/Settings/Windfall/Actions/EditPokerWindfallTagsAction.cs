/*
 * Reuses the Sit & Go tag-editing behaviour for windfall settings and overrides only the
 * permission name that gates the command.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Sit_N_Go;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Windfall.Actions;

internal class EditPokerWindfallTagsAction : EditPokerSitNGoTagsAction
{
    protected override string Permission
    {
        get
        {
            return "Edit tags for poker windfall setting";
        }
    }
}
