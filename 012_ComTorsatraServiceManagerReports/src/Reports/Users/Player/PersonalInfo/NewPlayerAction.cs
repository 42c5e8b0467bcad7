/*
 * Creates a blank new-player form and opens it for editing. It registers itself as the saver for
 * that form, so saving the form calls Save. Save sends the form to the SET_PLAYERS_PERSONAL casino
 * method.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.SummaryInfo;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.PersonalInfo
{
    public class NewPlayerAction : ServerTreeAction, ISaver
    {
        public override string GetCaption() => "Create new player";

        protected override string Permission => "Create new player";

        protected override void Execute(IServer server)
        {
            BLBase createParams = new BLNewPlayerPersonal(server);
            // Registering before opening means a save from the opened form is routed back to this
            // action's Save.
            ActionManager.Instance.SaveAction.RegisterSaver(createParams, this);
            OpenObjectManager.Instance.OpenObject(createParams);
        }

        public void Save(BLBase obj)
        {
            // The whole BL object is sent as the single argument, with BLPlayerSummaryInfo as the
            // expected result type; the call's return value is not used.
            new CasinoServiceMethodCall(
                MethodIdCM.SET_PLAYERS_PERSONAL,
                new object[] { obj }, typeof(BLPlayerSummaryInfo), obj.Server).Call();
        }
    }
}
