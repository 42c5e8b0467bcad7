/*
 * Edit action that saves the opened setup object through the disconnection-protection setup
 * method; the base class does the save, gated by the permission string, and the object is fully
 * reloaded afterwards.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using DevExpress.Mvvm;
using Com.Torsatra.ServiceManager.Reports.Base;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.DisconnectionProtection
{
    class EditPlayerDisconnectionProtectionSettingAction : SaveOpenedObjectSingleAction
    {
        public override string GetCaption()
        {
            return "Edit disconnection protection settings";
        }

        protected override string Permission => "Edit disconnection protection settings";
        protected override MethodId SaveMethodId => MethodIdCM.SET_PLAYER_DISCONNECTION_PROTECTION_SETUP;
        /// <summary>
        /// A full reload shows the values the server stored after the save, rather than the edited
        /// copy.
        /// </summary>
        protected override bool FullReloadAfterSave => true;
    }
}
