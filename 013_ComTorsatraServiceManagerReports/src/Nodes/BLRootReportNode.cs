/*
 * Root report node of an explorer. It is built from the explorer's root report descriptor and a
 * supplied list, shows a folder icon, and assembles context-menu actions from the explorer
 * descriptor. The explorer's top and bottom fixed actions surround the permission-filtered main
 * actions, with separators added only next to non-empty fixed groups.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;

namespace Com.Torsatra.ServiceManager.ReportsBase.Nodes
{
	public class BLRootReportNode : BLReportNode
	{
		readonly ExplorerDescriptor explorerDescriptor;

		public BLRootReportNode(ExplorerDescriptor explorerDescriptor, IServer server, string name,
		                        BLViewListBase list) : base(new NodeParams(explorerDescriptor.Name, explorerDescriptor.RootReport, server, name), list)
		{
			this.explorerDescriptor = explorerDescriptor;
			SetNodeIcon(NodeIcon.NTCFolder);
		}

		/// <summary>
		/// Тип Repost.Explorer определяет Actions, которые будут доступны в контекстном меню для каждой ноды
		/// </summary>
		public IReadOnlyList<ITreeConfigActionItem> NodeActions
		{
			get
			{
				List<ITreeConfigActionItem> actions = new List<ITreeConfigActionItem>();

				if (TopFixedNodeActions.Any())
				{
					actions.AddRange(TopFixedNodeActions);
					actions.Add(new ActionSeparator());
				}

				// Main actions go through GetActions, so permission checks apply to them, while
				// the fixed groups are added as they are.
				actions.AddRange(GetActions(explorerDescriptor.ActionTree.ToList()));

				if (BottomFixedNodeActions.Any())
				{
					actions.Add(new ActionSeparator());
					actions.AddRange(BottomFixedNodeActions);
				}

				return actions;
			}
		}

		public IReadOnlyList<ITreeConfigActionItem> FixedNodeActions
		{
			get
			{
				List<ITreeConfigActionItem> actions = new List<ITreeConfigActionItem>();

				if (TopFixedNodeActions.Any())
				{
					actions.AddRange(TopFixedNodeActions);
				}

				// Unlike NodeActions, no separator follows the top group. A separator appears only
				// before the bottom group, and it leads the list when the top group is empty.
				if (BottomFixedNodeActions.Any())
				{
					actions.Add(new ActionSeparator());
					actions.AddRange(BottomFixedNodeActions);
				}

				return actions;
			}
		}

		IReadOnlyList<ITreeConfigActionItem> TopFixedNodeActions => explorerDescriptor.TopActionTree;

		IReadOnlyList<ITreeConfigActionItem> BottomFixedNodeActions => explorerDescriptor.BottomActionTree;
	}
}
