/*
 * Lets the user start the award flow for one player picked in a report. CheckState enables the
 * action only when that player is enabled, and Execute passes the player's account name, the row's
 * GUID and its server to AwardPlayerActionLogic, then calls it.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.SummaryInfo;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.PlayerAwards
{
    [SuppressMessage(
        "Microsoft.Design",
        "CA1053:StaticHolderTypesShouldNotHaveConstructors",
        Justification = "Needed for internal construction.")]
    internal class AwardPlayerForPlayerAction : SingleSelectionAction
    {
        protected override string Permission
        {
            get { return "Give an award"; }
        }

        public override string GetCaption()
        {
            return "Give an award";
        }

        protected override bool CheckState(BLBase selectedObject)
        {
            // The cast has no type check, so every selected object must be a BLPlayerSummaryInfo;
            // any other type throws InvalidCastException.
            return ((BLPlayerSummaryInfo)selectedObject).IsPlayerEnabled();
        }

        protected override void Execute(BLBase selectedObject)
        {
            // The name comes from Account.Value, while AwardPlayerMultiAction calls ToString on
            // Account itself.
            string playerName = ((BLPlayerSummaryInfo)selectedObject).Account.Value.ToString();
            var actionLogic = new AwardPlayerActionLogic(playerName, (BLBaseGUID) selectedObject.Guid, selectedObject.Server);
            actionLogic.Call();
        }
    }
}
