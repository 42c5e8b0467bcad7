/*
 * Report node for a saved preset that remembers the report it belongs to and shows a bookmark
 * icon.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;

namespace Com.Torsatra.ServiceManager.ReportsBase.Nodes
{
	public class BLPresetReportNode : BLReportNode
	{
		private readonly BLReportNode target;

		public BLPresetReportNode(NodeParams nodeParams, BLReportNode target) : base(nodeParams)
		{
			this.target = target;
			SetNodeIcon(NodeIcon.NTCBookmark);
		}

		public override void RemoveTreeNode()
		{
			base.RemoveTreeNode();
			// Removing it from the tree also unregisters it from the owning report's Presets.
			target.Presets.Remove(ReportType);
		}
	}
}
