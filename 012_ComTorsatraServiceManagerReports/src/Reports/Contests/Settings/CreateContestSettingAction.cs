/*
 * A server tree action, guarded by the permission named "Create contest setting", that builds
 * ContestSettingActionLogic from the controller's current server and links manager and calls
 * Create. The overload that takes only a server throws NotSupportedException, so only the
 * controller path runs the action.
 */
using System;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings
{
    internal class CreateContestSettingAction : ServerTreeAction
    {
        public override string GetCaption()
        {
            return "Create contest setting";
        }

        protected override string Permission
        {
            get
            {
                return "Create contest setting";
            }
        }

        protected override void Execute(IController controller)
        {
            new ContestSettingActionLogic(
                    controller.CurrentServer, 
                    controller.LinksManager)
                .Create();
        }

        protected override void Execute(IServer server)
        {
            throw new NotSupportedException();
        }
    }
}
