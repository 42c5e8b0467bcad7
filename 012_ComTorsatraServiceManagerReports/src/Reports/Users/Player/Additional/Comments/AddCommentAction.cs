/*
 * Lets a user add a comment to the player selected in a player summary view. Execute builds an
 * editable comment bound to the current login and player, registers this action as that object's
 * saver, and opens it for editing. Save later sends the edited comment to the server.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.SummaryInfo;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Additional.Comments
{
    internal class AddCommentAction : SingleSelectionAction, ISaver
    {
        public override string GetCaption()
        {
            return "Add comment";
        }

        protected override string Permission
        {
            get { return "Add comment to player account (Player Explorer)"; }
        }

        /// <summary>
        /// Accepts only a BLPlayerSummaryInfo whose Server is a ServerConnect; any other object or
        /// server type throws InvalidCastException. The saver is registered before the object is
        /// opened, so it is already linked when the editor appears.
        /// </summary>
        protected override void Execute(BLBase selectedObject)
        {
            var summaryInfo = (BLPlayerSummaryInfo)selectedObject;
            var obj = new BLPlayerCommentEditable(((ServerConnect)summaryInfo.Server).LoginName, summaryInfo.Player, summaryInfo.Server );
            ActionManager.Instance.SaveAction.RegisterSaver(obj, this);
            OpenObjectManager.Instance.OpenObject(obj);
        }

        /// <summary>
        /// Sends the edited object as the single argument of the set-player-comment call, expecting
        /// a BLPlayerComment result, on the object's own server.
        /// </summary>
        public void Save(BLBase obj)
        {
            new CasinoServiceMethodCall(MethodIdCM.SET_PLAYER_COMMENT, new object[] { obj }, typeof (BLPlayerComment), obj.Server).Call();
        }
    }
}
