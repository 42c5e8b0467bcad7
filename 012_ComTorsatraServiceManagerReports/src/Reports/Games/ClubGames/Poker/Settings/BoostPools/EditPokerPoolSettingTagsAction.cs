/*
 * Tag editing for boost pools reuses the table group tag action unchanged apart from the declared
 * permission name.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.TableGroups;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.BoostPools;

internal class EditPokerPoolSettingTagsAction : EditPokerTableGroupTagsAction
{
    protected override string Permission => "Edit tags for poker boost pool";
}
