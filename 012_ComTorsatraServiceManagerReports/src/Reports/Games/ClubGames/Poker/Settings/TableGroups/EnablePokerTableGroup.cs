/*
 * Action captioned "Enable table" that passes true and false to BaseEnableDisablePokerAction. It
 * mirrors the disable action apart from the first argument, its caption and its permission name.
 */
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.TableGroups
{
    internal class EnablePokerTableGroup : BaseEnableDisablePokerAction
    {
        public EnablePokerTableGroup() : base(true, false)
        {
        }

        public override string GetCaption()
        {
            return "Enable table";
        }

        protected override string Permission => "Enable poker table group";
    }
}
