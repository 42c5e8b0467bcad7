/*
 * Action that turns the Black Label check off by passing false to the base action, and offers
 * itself only while the check is on.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.BlackList;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.FraudControl.BlackLabel
{
    public class DisableBlackLabelAction : BaseBlackLabelAction
    {
        public DisableBlackLabelAction() : base(false)
        {
        }

        public override string GetCaption()
        {
            return "Disable";
        }

        protected override string Permission => "Disable black label";

        protected override bool CheckState(BLBase selectedObject)
        {
            // The cast throws InvalidCastException when the selected object is not a
            // BLBlackLableSettings.
            return ((BLBlackLableSettings) selectedObject).CheckBlackLabel;
        }
    }
}
