/*
 * Saves an opened comp points settings object through SET_COMP_POINTS_SETTINGS, supplying the
 * permission name "Edit comp points settings", and asks for a full reload after the save.
 */
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CompPoints.Settings
{
    internal class EditCompPointsSettingsAction : SaveOpenedObjectSingleAction
    {
        public override string GetCaption()
        {
            return "Edit comp points settings";
        }

        protected override string Permission
        {
            get { return "Edit comp points settings"; }
        }

        protected override MethodId SaveMethodId
        {
            get { return MethodIdCM.SET_COMP_POINTS_SETTINGS; }
        }

        protected override bool FullReloadAfterSave
        {
            // Returning true makes the base action do a full reload after each save.
            get { return true; }
        }
    }
}
