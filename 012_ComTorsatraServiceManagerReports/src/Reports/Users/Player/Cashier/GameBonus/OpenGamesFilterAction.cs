/*
 * Opens the access rule that serves as a game bonus's games filter. The action is enabled only
 * when the selected bonus has an AccessRuleId, and running it passes that id and the bonus's
 * server to the inherited Execute.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Settings.Access;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.GameBonus
{
    class OpenGamesFilterAction : OpenPlayerAccessRuleAction
    {
        public override string GetCaption()
        {
            return "Open games filter";
        }

        protected override bool CheckState(BLBase selectedObject)
        {
            // The direct cast fails if the selected object is not a BLGameBonus.
            return ((BLGameBonus) selectedObject).AccessRuleId != null;
        }

        protected override void Execute(BLBase selectedObject)
        {
            var gameBonus = (BLGameBonus) selectedObject;
            var server = gameBonus.Server;
            // This calls the base class's Execute overload, which takes a rule id and a server.
            Execute(gameBonus.AccessRuleId, server);
        }
    }
}
