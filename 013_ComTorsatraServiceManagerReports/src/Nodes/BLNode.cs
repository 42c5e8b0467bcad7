/*
 * Base tree node for reports and folders. It binds itself to a navigator tree node, then answers
 * path and ancestor lookups through that tree. AddNodeInNavigator must run first, because until
 * TreeNode is set every lookup returns null and the icon is only stored. Each navigator node's
 * Data points back at its owning node, and that link is how children and parents are resolved.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using System;
using System.Linq;

namespace Com.Torsatra.ServiceManager.ReportsBase.Nodes
{
	/// <summary>
	/// Базовый класс для отчётов и папок
	/// </summary>
	public class BLNode : INodeInfo
	{
		private NodeIcon nodeIcon = NodeIcon.None;

		protected BLNode(string name)
		{
			Name = name;
		}

		public string Name { get; }

		public TreeNavigatorNode TreeNode { get; private set; }

		public virtual object Key => GetHashCode();

		public void SetNodeIcon(NodeIcon value)
		{
			// The icon is kept so that a later AddNodeInNavigator can apply it; if the node is
			// already attached, the navigator node is updated at once.
			nodeIcon = value;
			if (TreeNode != null)
			{
				TreeNode.NodeIcon = nodeIcon;
			}
		}

		public void AddNodeInNavigator(BLNode parent)
		{
			if (parent != null)
			{
				TreeNode = new TreeNavigatorNode(Name, parent.TreeNode, nodeIcon);
				parent.TreeNode.Nodes.Add(TreeNode);
			}
			else
			{
				TreeNode = new TreeNavigatorNode(Name, null, nodeIcon);
			}

			TreeNode.Data = this;
		}

		/// <summary>
		/// Поиск отчёта по указанному пути,
		/// например 'Folder_A\Folder_A1\OutEmailReport'
		/// </summary>
		public BLNode GetByPath(string path)
		{
			if (TreeNode == null)
			{
				return null;
			}

			if (string.IsNullOrEmpty(path) || path == "\\")
			{
				return this;
			}

			// Empty segments are skipped, so leading, trailing or doubled backslashes resolve like
			// a single one. The first segment with no matching child ends the search with null.
			string[] names = path.Split(new[] {'\\'});

			var returnNode = this;

			foreach (string name in names)
			{
				if (name == string.Empty)
				{
					continue;
				}

				returnNode = returnNode.FindChildByName(name);

				if (returnNode == null)
				{
					return null;
				}
			}

			return returnNode;
		}

		/// <summary>
		/// Поиск потомка ноды по имени
		/// </summary>
		public BLNode FindChildByName(string title)
		{
			return TreeNode?.Nodes
			              .Where(childNode => childNode.Name.Equals(title))
			              .Select(childNode => childNode.Data as BLNode).FirstOrDefault();
		}

		/// <summary>
		/// Поиск предка ноды по типу
		/// </summary>
		public BLNode FindParentByType(Type classType)
		{
			if (TreeNode == null)
			{
				return null;
			}

			var node = this;
			// Only the exact runtime type matches, so a subclass of classType does not count. The
			// node itself is returned if it already has that type, and null is returned once the
			// walk runs out of attached parents.
			while (classType != node.GetType())
			{
				node = node.GetParentNode();
				if (node == null)
				{
					break;
				}
			}

			return node;
		}

		private BLNode GetParentNode()
		{
			var parentNode = TreeNode.ParentNode?.Data as BLNode;

			// A parent whose tree node has been removed counts as no parent, which stops the
			// upward walk.
			return parentNode?.TreeNode != null ? parentNode : null;
		}

		/// <summary>
		/// Удаление элемента в дереве
		/// </summary>
		public virtual void RemoveTreeNode()
		{
			TreeNode = null;
		}

		public virtual string NodeInfo => string.Empty;

		public virtual void CopyServerInfoToClipboard()
		{
		}
	}
}
