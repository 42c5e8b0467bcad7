/*
 * Adds a test-only server tree action, captioned for generating the GuiElements section of
 * AdminPermissions.xml. It requires the SM_APPLICATION_START permission and runs the work through
 * the static GenerateGuiElementsActionLogic.Call.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Diagnostics
{
    public class GenerateGuiElementsAction : ServerTreeAction
    {
        public override string GetCaption()
        {
            return "Generate <GuiElements> AdminPermissions.xml";
        }

        protected override string Permission
        {
            get { return "SM_APPLICATION_START"; }
        }

        public override bool IsTestOnly()
        {
            return true;
        }

        protected override void Execute(IServer server)
        {
            GenerateGuiElementsActionLogic.Call();
        }
    }
}
