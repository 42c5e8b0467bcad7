/*
 * Activation variant of the medal status action. It passes true to the base, so it is offered only
 * for inactive medals and sets them active.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.PlayerAwards
{
    internal class ActivateMedalAction : ActivateDeactivateMedalAction
    {
        public ActivateMedalAction() : base(true)
        {
        }

        public override string GetCaption()
        {
            return "Activate medal";
        }

        protected override string Permission
        {
            get { return "Activate/deactivate medal"; }
        }
    }
}
