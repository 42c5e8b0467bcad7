/*
 * Action captioned "Disable table" that passes false for both constructor arguments of
 * BaseEnableDisablePokerAction and names the "Disable poker table group" permission.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using Com.Torsatra.ServiceManager.TransportLayer;
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.TableGroups
{
    internal class DisablePokerTableGroup : BaseEnableDisablePokerAction
    {
        public DisablePokerTableGroup() : base(false, false)
        {
        }

        public override string GetCaption()
        {
            return "Disable table";
        }

        protected override string Permission => "Disable poker table group";
    }
}
