/*
 * Shared base for medal actions that set every selected medal to one status, fixed by the subclass
 * through the activate flag. CheckState decides whether the action is available. Execute sends all
 * selected ids in a single asynchronous server call together with that flag.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.PlayerAwards
{
    internal abstract class ActivateDeactivateMedalAction : MultiSelectionReportAction
    {
        private readonly bool activate;

        protected ActivateDeactivateMedalAction(bool activate)
        {
            this.activate = activate;
        }

        /// <summary>
        /// Returns false as soon as any selected medal already has the target status, so the action
        /// is offered only when all of them differ. An empty selection returns true.
        /// </summary>
        protected override bool CheckState(IList<BLBase> selectedObjects)
        {
            foreach (BLMedalListItem medal in selectedObjects)
            {
                if (medal.Active == activate)
                {
                    return false;
                }
            }

            return true;
        }

        protected override void Execute(IList<BLBase> selectedObjects, IServer server)
        {
            ICollection<BLBaseGUID> medals = new List<BLBaseGUID>(selectedObjects.Count);

            foreach (BLMedalListItem item in selectedObjects)
            {
                medals.Add((BLBaseGUID)item.Guid);
            }

            SimplifiedServiceCall.AsyncCall(
                MethodIdCM.SET_MEDAL_STATUS,
                server,
                new object[]
                {
                    TLConverter.PrepareGUIDArray(medals),
                    activate
                },
                typeof(BLMedalListItem)
            );
        }
    }
}
