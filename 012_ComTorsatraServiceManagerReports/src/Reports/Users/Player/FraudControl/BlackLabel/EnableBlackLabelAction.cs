/*
 * Action that turns the Black Label check on by passing true to the base action, and offers itself
 * only while the check is off.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.BlackList;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.FraudControl.BlackLabel
{
    public class EnableBlackLabelAction : BaseBlackLabelAction
    {
        public EnableBlackLabelAction() : base(true)
        {
        }

        public override string GetCaption()
        {
            return "Enable";
        }

        protected override string Permission => "Enable black label";

        protected override bool CheckState(BLBase selectedObject)
        {
            // Negated, so it is the mirror of DisableBlackLabelAction and exactly one of the two
            // matches any given state.
            return !((BLBlackLableSettings) selectedObject).CheckBlackLabel;
        }
    }
}
