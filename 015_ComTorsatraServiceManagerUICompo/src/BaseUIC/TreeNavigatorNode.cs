/*
 * Node of a navigator tree view model that holds a name, icon, parent link, child collection, two
 * tool lists and an error state. Name, NodeIcon and ErrorMessage raise change notifications
 * through SetPropertyValue, so bound views update. The constructor only records the parent; adding
 * the node to the parent's Nodes is left to the caller. RemoveNode undoes both sides: it clears
 * the child's tools, removes it from Nodes and drops its parent link.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.GridNavigators;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.TooItems;
using Com.Torsatra.ServiceManager.UIComponents.WPF;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC
{
    public class TreeNavigatorNode : BaseViewModel
    {
        private string name;
        private NodeIcon nodeIcon;
        private string errorMessage;

        public TreeNavigatorNode(string name, TreeNavigatorNode parentNode = null, NodeIcon nodeIcon = NodeIcon.Node)
        {
            Nodes = new ObservableCollection<TreeNavigatorNode>();
            ToolsInTree = new List<BaseToolItemViewModel>();
            ToolsInGrid = new List<BaseToolItemViewModel>();
            Name = name;
            ParentNode = parentNode;
            NodeIcon = nodeIcon;
        }

        public string Name
        {
            get => name;
            set => SetPropertyValue(ref name, value, nameof(Name));
        }

        public NodeIcon NodeIcon
        {
            get => nodeIcon;
            set => SetPropertyValue(ref nodeIcon, value, nameof(NodeIcon));
        }

        public TreeNavigatorNode ParentNode { get; private set; }

        public INodeInfo Data { get; set; }

        /// <summary>
        /// Является ли узел корневым в дереве.
        /// </summary>
        public bool IsRootNode => ParentNode == null;

        public ObservableCollection<TreeNavigatorNode> Nodes { get; }

        /// <summary>
        /// Инструменты, которые расположены в строке, где элемент дерева.
        /// </summary>
        public List<BaseToolItemViewModel> ToolsInTree { get; }

        /// <summary>
        /// Инструменты, которые расположены в таблице во вкладках.
        /// </summary>
        public List<BaseToolItemViewModel> ToolsInGrid { get; }

        public string ErrorMessage
        {
            get => errorMessage;
            private set => SetPropertyValue(ref errorMessage, value, nameof(ErrorMessage));
        }

        public Exception Error { get; private set; }
        
        /// <summary>
        /// Only ErrorMessage raises a change notification; Error is a plain property, so bindings
        /// refresh when the message changes.
        /// </summary>
        public void SetError(Exception error, string errorMessage)
        {
            Error = error;
            ErrorMessage = errorMessage;
        }

        public void ResetError()
        {
            Error = null;
            ErrorMessage = null;
        }

        /// <summary>
        /// Получение пути к узлу без корневого узла.
        /// </summary>
        public string GetPathWithoutRoot(string separator = @"/")
        {
            var path = string.Empty;
            var node = this;
            while (node.ParentNode != null)
            {
                path = node.Name + separator + path;
                node = node.ParentNode;
            }
            return path;
        }

        public TreeNavigatorNode GetRoot()
        {
            var root = this;
            while (root.ParentNode != null)
            {
                root = root.ParentNode;
            }
            return root;
        }
        /// <summary>
        /// Получить все child нодах TreeNavigator
        /// </summary>
        public IReadOnlyList<TreeNavigatorNode> AllChildNodes
        {
            // Builds a new depth-first, pre-order list on every read. The node itself is not
            // included, so a leaf returns an empty list.
            get
            {
                var result = new List<TreeNavigatorNode>();
                AddNode(this, result);
                return result;
            }
        }

        private static void AddNode(TreeNavigatorNode rootNode, ICollection<TreeNavigatorNode> nodes)
        {
            foreach (var subNode in rootNode.Nodes)
            {
                nodes.Add(subNode);
                if (subNode.Nodes.Count != 0)
                {
                    AddNode(subNode, nodes);
                }
            }
        }

        /// <summary>
        /// Nested popup tool lists are emptied before their owner item is cleared, then the list
        /// itself is emptied.
        /// </summary>
        private static void ClearTools(ICollection<BaseToolItemViewModel> toolItems)
        {
            foreach (var bToolItemViewModel in toolItems)
            {
                var popUpToolItemViewModel = bToolItemViewModel as PopUpToolItemViewModel;
                if (popUpToolItemViewModel != null)
                {
                    ClearTools(popUpToolItemViewModel.ToolItems);
                }
                bToolItemViewModel.Clear();
            }
            toolItems.Clear();
        }

        public void ClearToolsInGrid()
        {
            ClearTools(ToolsInGrid);
        }

        public void ClearToolsInTree()
        {
            ClearTools(ToolsInTree);
        }

        /// <summary>
        /// Only direct children can be removed; any other node throws. The removed node's own tools
        /// are cleared, but those of its descendants are not. Setting ParentNode to null makes the
        /// detached node report itself as a root.
        /// </summary>
        public void RemoveNode(TreeNavigatorNode node)
        {
            if (!Nodes.Contains(node))
            {
                throw new TorsatraException("Cant find node: " + node.Name);
            }

            node.ClearToolsInGrid();
            node.ClearToolsInTree();
            Nodes.Remove(node);
            node.ParentNode = null;
        }
    }
}
