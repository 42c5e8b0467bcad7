/*
 * Open-settings action for boost pools, built on BaseOpenPokerAction with view and edit permission
 * names for boost pool settings.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.TableGroups;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.BoostPools;

internal class OpenPokerPoolSettingsAction : BaseOpenPokerAction
{
    public OpenPokerPoolSettingsAction()
        : base("View boost pool settings", "Edit boost pool settings")
    {
    }

    public override string GetCaption()
    {
        return "Open boost pool settings";
    }
}
