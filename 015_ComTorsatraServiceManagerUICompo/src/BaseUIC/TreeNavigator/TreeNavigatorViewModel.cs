/*
 * View model of the navigation tree, holding the root nodes, the selected node and the toolbar
 * items, led by an Actions popup whose children AddActionToolItems replaces as a whole. Selecting
 * a node raises OnClick. The removal methods walk the tree and clear node tools before dropping
 * nodes. The copy command puts a text path of the node on the clipboard.
 */
using Com.Torsatra.ServiceManager.Config.Settings;
using Com.Torsatra.ServiceManager.General;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Input;
using Com.Torsatra.ServiceManager.Helpers;
using System.Windows.Forms;
using Clipboard = System.Windows.Clipboard;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.TooItems;
using DevExpress.Mvvm;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.TreeNavigator
{
    public class TreeNavigatorViewModel : BaseViewModel
    {
        private TreeNavigatorNode selectedNode;

        /// <summary>
        /// Raised with the node on a selection change or on SelectedNodeClick, never with null.
        /// </summary>
        public event Action<TreeNavigatorNode> OnClick;
        private readonly ClientSettingsConfig clientSettingsConfig;
        private readonly PopUpToolItemViewModel actionsBarToolItem;

        public TreeNavigatorViewModel(ClientSettingsConfig clientSettingsConfig)
        {
            this.clientSettingsConfig = clientSettingsConfig;
            Nodes = new ObservableCollection<TreeNavigatorNode>();

            CopyCommand = new DelegateCommand<TreeNavigatorNode>(CopyNodePathToClipboard);
            ShowErrorCommand = new DelegateCommand<TreeNavigatorNode>(ShowError);

            // The Actions popup starts as the only entry of ToolItems, and AddCommonToolItem
            // appends after it; ActionToolItems is a live view of its children.
            actionsBarToolItem = new PopUpToolItemViewModel("Actions"){ IconType = BaseUIC.GridNavigators.ReportIcon.TreeActions };
            ToolItems = new ObservableCollection<BaseToolItemViewModel>{ actionsBarToolItem };
        }

        /// <summary>
        /// Does nothing for a null node or one without an Error; otherwise shows that single error
        /// in the details form.
        /// </summary>
        private void ShowError(TreeNavigatorNode navigatorNode)
        {
            if (navigatorNode == null || navigatorNode.Error == null)
            {
                return;
            }

            InternalErrorForm.ShowDetails(new[] { navigatorNode.Error }, "Service Manager Error");
        }

        public string ExplorerName { get; set; }

        public ICommand CopyCommand { get; }
        public ICommand ShowErrorCommand { get; }
        public ObservableCollection<BaseToolItemViewModel> ToolItems { get; }

        public ObservableCollection<TreeNavigatorNode> Nodes { get; }

        public ICollection<BaseToolItemViewModel> ActionToolItems { get { return actionsBarToolItem.ToolItems; } }

        public TreeNavigatorNode SelectedNode
        {
            get { return selectedNode; }
            set
            {
                // OnClick fires only when SetPropertyValue returns true, so assigning the node
                // already selected raises nothing; SelectedNodeClick() raises it again for the
                // current node.
                if (SetPropertyValue(ref selectedNode, value))
                {
                    SelectedNodeClick(selectedNode);
                }
            }
        }

        public void SelectedNodeClick()
        {
            SelectedNodeClick(SelectedNode);
        }

        private void SelectedNodeClick(TreeNavigatorNode treeNavigatorNode)
        {
            if (treeNavigatorNode != null)
            {
                OnClick?.Invoke(treeNavigatorNode);
            }
        }

        private void ClearActionToolItems()
        {
            ActionToolItems.Clear();
        }

        /// <summary>
        /// Replaces rather than appends: the Actions menu ends up holding exactly the given items,
        /// in order.
        /// </summary>
        public void AddActionToolItems(ICollection<BaseToolItemViewModel> items)
        {
            ClearActionToolItems();

            foreach (BaseToolItemViewModel item in items)
            {
                ActionToolItems.Add(item);
            }
        }

        public void AddCommonToolItem(BaseToolItemViewModel toolItemViewModel)
        {
            ToolItems.Add(toolItemViewModel);
        }

        public void AddTreeNode(TreeNavigatorNode node)
        {
            Nodes.Add(node);
        }

        /// <summary>
        /// Depth-first: leaf children are cleared directly, while children with their own children
        /// recurse, clearing their subtree and then themselves. The node itself is cleared last, so
        /// each descendant is cleared once. node.Nodes is emptied only after the loop, because
        /// changing a collection during foreach throws.
        /// </summary>
        public void RemoveChildNodes(TreeNavigatorNode node)
        {
            foreach (TreeNavigatorNode childrenNode in node.Nodes)
            {
                if (childrenNode.Nodes.Count > 0)
                {
                    RemoveChildNodes(childrenNode);
                }
                else
                {
                    childrenNode.ClearToolsInGrid();
                }
            }
            node.Nodes.Clear();
            node.ClearToolsInGrid();
        }

        /// <summary>
        /// Accepts only a top-level node and throws TorsatraException naming it otherwise. Its
        /// subtree's grid tools are cleared before it leaves Nodes, and its tree tools after.
        /// </summary>
        public void RemoveRootTreeNode(TreeNavigatorNode rootNode)
        {
            if (!Nodes.Contains(rootNode))
            {
                throw new TorsatraException("Cant find node: " + rootNode.Name);
            }

            RemoveChildNodes(rootNode);

            Nodes.Remove(rootNode);
            rootNode.ClearToolsInTree();
        }

        public void ClearTree()
        {
            ClearActionToolItems();

            // Nodes is cleared after the loop, because removing items inside foreach would throw.
            foreach (TreeNavigatorNode node in Nodes)
            {
                RemoveChildNodes(node);
                node.ClearToolsInTree();
            }

            Nodes.Clear();
        }

        private void CopyNodePathToClipboard(TreeNavigatorNode treeNavigatorNode)
        {
            if (treeNavigatorNode == null)
            {
                return;
            }

            // A root node in test mode copies server information instead of a path.
            if (treeNavigatorNode.IsRootNode && ClientSettingsConfig.Instance.IsTestMode)
            {
                treeNavigatorNode.Data.CopyServerInfoToClipboard();
                return;
            }

            // Trailing '>' characters are trimmed. For example, ExplorerName "Hosts" and path
            // "A>B>" copy "SM:Hosts:A>B", with " (info)" appended in test mode when NodeInfo is
            // "info".
            string path = treeNavigatorNode.GetPathWithoutRoot(">");

            if (path.EndsWith(">"))
            {
                path = path.TrimEnd(">".ToCharArray());
            }

            Clipboard.SetText("SM:" + ExplorerName + ":" + path + PrepareNodeInfo(treeNavigatorNode));
        }

        private string PrepareNodeInfo(TreeNavigatorNode currentNode)
        {
            if (!clientSettingsConfig.IsTestMode || currentNode.Data.NodeInfo.Length == 0)
            {
                return string.Empty;
            }
            return " (" + currentNode.Data.NodeInfo + ")";
        }
    }
}
