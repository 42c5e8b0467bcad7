/*
 * Action captioned "Open table settings" that hands the view and edit poker table group permission
 * names to BaseOpenPokerAction and otherwise relies on it.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.TableGroups
{
    internal class OpenPokerTableGroupAction : BaseOpenPokerAction
    {
        public OpenPokerTableGroupAction() : base("View poker table group", "Edit poker table group")
        {
        }

        public override string GetCaption()
        {
            return "Open table settings";
        }
    }
}
