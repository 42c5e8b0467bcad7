using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.PrivateTables;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Rules
{
    /// <summary>
    /// Opens the player access rule linked to a selected poker private table setting. The action is
    /// enabled only when that setting's UacRuleGuid is non-null and not empty.
    /// </summary>
    internal class OpenPrivateTableAccessRuleAction : OpenAccessRuleAction
    {
        protected override string EditPermission => "Edit player access rule";

        protected override string ViewPermission => "View player access rule";
        
        protected override bool CheckState(BLBase selectedObject)
        {
            // The cast throws InvalidCastException if the selected object is not a
            // BLPokerPrivateTablesSetting.
            var private_table = (BLPokerPrivateTablesSetting) selectedObject;
            var uacRuleGuid = private_table.UacRuleGuid;
            // The cast to object makes the null test a reference comparison, so no == overload on
            // BLBaseGUID is used.
            return (object) uacRuleGuid != null && uacRuleGuid.IsEmpty == false;
        }
        
        protected override void Execute(BLBase selectedObject)
        {
            var private_table = (BLPokerPrivateTablesSetting) selectedObject;
            Execute(private_table.UacRuleGuid, private_table.Server);
        }
    }
}
