using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.View.LayoutItems;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Nodes;

namespace Com.Torsatra.ServiceManager.Reports.Base
{
    /// <summary>
    /// Explorer controller of the reports part: report filters get this part's layout items, objects
    /// open through its object manager, and reports without a context type of their own show in a
    /// grid context.
    /// </summary>
    public abstract class BLControllerBaseSM : BLControllerBase
    {
        protected BLControllerBaseSM(string explorerId)
            : base(explorerId, new ReportLayoutItemValueViewModelFactory(), OpenObjectManager.Instance, typeof(ReportGridContext))
        {
        }

        protected override ISessionEnvironment GetSessionEnvironment()
        {
            return new SessionEnvironment(CurrentServer);
        }

        /// <summary>
        /// Opens the report node with the given filter. Selecting the node shows the report; a node
        /// that is already selected is clicked again so the new filter is applied.
        /// </summary>
        public void DoGoTo(BLReportNode node, BLBaseFilter filter)
        {
            node.Filter = filter;

            if (TreeNavigatorViewModel.SelectedNode == node.TreeNode)
            {
                TreeNavigatorViewModel.SelectedNodeClick();
            }
            else
            {
                TreeNavigatorViewModel.SelectedNode = node.TreeNode;
            }
        }
    }
}
