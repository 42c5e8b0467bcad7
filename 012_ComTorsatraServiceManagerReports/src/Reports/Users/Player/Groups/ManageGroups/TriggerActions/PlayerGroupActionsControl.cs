/*
 * Shows a group's trigger actions as a two-level tree. Each root row holds a ComboDictionaryItem
 * keyed by a trigger type, and each child row holds a PlayerGroupActionDescription plus the Edit
 * and Delete link cells. SetActions fills the tree from a BLPlayerGroup, and Save writes it back
 * through the group's PlayerGroupUpdate. Init must run first: it stores the bean, whose
 * PlayerGroupData labels the rows, and registers OnAddAction and OnEditAction as the bean's
 * callbacks. The links only raise the bean's AddAction and EditAction, and the bean reports
 * results back through those callbacks.
 */
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Groups.ManageGroups.TriggerActions {
  internal partial class PlayerGroupActionsControl : BaseInvokeControl {
    /// <summary>
    /// Set by Init. Every method that builds a row reads bean.PlayerGroupData, so no row can be
    /// added before Init.
    /// </summary>
    private ManagePlayerGroupsBean bean;

    /// <summary>
    /// Cell values shown in the edit and delete link columns of each action row.
    /// </summary>
    private const string EDIT = "Edit";
    private const string DELETE = "Delete";

    public PlayerGroupActionsControl() {
      InitializeComponent();
    }

    public void Init(ManagePlayerGroupsBean bean) {
      this.bean = bean;
      bean.OnAddAction = OnAddAction;
      bean.OnEditAction = OnEditAction;
    }

    private void AddActions(PlayerGroupActionTriggerType actionTriggerType, IReadOnlyList<BLPlayerGroupTriggerAction> actions) {
      foreach (BLPlayerGroupTriggerAction action in actions) {
        AddAction(actionTriggerType, action);
      }
    }

    /// <summary>
    /// Appends the action under its trigger type's root row, creating that root if absent, and
    /// returns the root rather than the new child so callers can reposition the group.
    /// </summary>
    private TreeListNode AddAction(PlayerGroupActionTriggerType actionTriggerType, BLPlayerGroupTriggerAction playerGroupTriggerAction) {
      TreeListNode parentNode = GetRootNode(actionTriggerType);
      actionsTreeList.AppendNode(
        new object[] { new PlayerGroupActionDescription(actionTriggerType, playerGroupTriggerAction, bean.PlayerGroupData), EDIT, DELETE },
        parentNode);
      parentNode.Expanded = true;
      return parentNode;
    }

    /// <summary>
    /// A freshly created root is appended last. For example, if the tree holds only an Exclusion
    /// root, a new Inclusion root lands at index 1 with Exclusion as PrevNode, so it is moved to
    /// index 0. An Inclusion root already at index 0 has no PrevNode and stays put.
    /// </summary>
    private void OnAddAction(PlayerGroupActionTriggerType actionTriggerType, BLPlayerGroupTriggerAction playerGroupTriggerAction) {
      TreeListNode parentNode = AddAction(actionTriggerType, playerGroupTriggerAction);
      switch (actionTriggerType) {
        case PlayerGroupActionTriggerType.Inclusion:
          if (parentNode.PrevNode != null) {
            // The Inclusion node is expected to be the first one.
            actionsTreeList.SetNodeIndex(parentNode, 0);
          }
          break;
        default:
          return;
      }
    }

    /// <summary>
    /// The try/finally resumes redraw even if adding throws. Inclusion is added before Exclusion so
    /// its root comes first, and an empty list creates no root.
    /// </summary>
    public void SetActions(BLPlayerGroup playerGroup) {
      try {
        actionsTreeList.BeginUpdate();
        actionsTreeList.ClearNodes();
        AddActions(PlayerGroupActionTriggerType.Inclusion, playerGroup.ActionsOnInclude);
        AddActions(PlayerGroupActionTriggerType.Exclusion, playerGroup.ActionsOnExclude);
      } finally {
        actionsTreeList.EndUpdate();
      }
    }

    public void Clear() {
      actionsTreeList.ClearNodes();
    }

    private IReadOnlyList<BLPlayerGroupTriggerAction> GetActions(TreeListNode rootNode) {
      List<BLPlayerGroupTriggerAction> res = new List<BLPlayerGroupTriggerAction>();
      foreach (TreeListNode node in rootNode.Nodes) {
        // The item cell of every child row holds a PlayerGroupActionDescription; root rows hold a
        // ComboDictionaryItem instead.
        PlayerGroupActionDescription description = (PlayerGroupActionDescription) node[itemTreeListColumn];
        res.Add(description.PlayerGroupTriggerAction);
      }
      return res.AsReadOnly();
    }

    /// <summary>
    /// A type other than Inclusion or Exclusion throws before anything is written. A missing root
    /// means its actions were all deleted, so that list is cleared rather than set.
    /// </summary>
    public void Save(BLPlayerGroup playerGroup) {
      TreeListNode inclusionNode = null;
      TreeListNode exclusionNode = null;
      foreach (TreeListNode rootNode in actionsTreeList.Nodes) {
        PlayerGroupActionTriggerType actionTriggerType = GetActionTriggerType(rootNode);
        switch (actionTriggerType) {
          case PlayerGroupActionTriggerType.Inclusion:
            inclusionNode = rootNode;
            break;
          case PlayerGroupActionTriggerType.Exclusion:
            exclusionNode = rootNode;
            break;
          default:
            throw new TorsatraException(string.Format("Unsupported type: {0}", actionTriggerType));
        }
      }
      BLPlayerGroupUpdate playerGroupUpdate = playerGroup.PlayerGroupUpdate;
      if (inclusionNode != null) {
        playerGroupUpdate.SetActionsOnInclude(GetActions(inclusionNode));
      } else {
        playerGroupUpdate.ClearActionsOnInclude();
      }
      if (exclusionNode != null) {
        playerGroupUpdate.SetActionsOnExclude(GetActions(exclusionNode));
      } else {
        playerGroupUpdate.ClearActionsOnExclude();
      }

    }

    /// <summary>
    /// Valid only for root rows, whose item cell holds a ComboDictionaryItem.
    /// </summary>
    private PlayerGroupActionTriggerType GetActionTriggerType(TreeListNode rootNode) {
      return ((ComboDictionaryItem<PlayerGroupActionTriggerType>) rootNode[itemTreeListColumn]).Key;
    }

    /// <summary>
    /// Linear search over the root rows. When none matches, a new root is appended at the end,
    /// labelled with the text PlayerGroupData.ActionTriggerTypes gives for that type.
    /// </summary>
    private TreeListNode GetRootNode(PlayerGroupActionTriggerType actionTriggerType) {
      foreach (TreeListNode node in actionsTreeList.Nodes) {
        if (GetActionTriggerType(node).Equals(actionTriggerType)) {
          return node;
        }
      }

      PlayerGroupData playerGroupData = bean.PlayerGroupData;
      return actionsTreeList.AppendNode(
        new object[] { new ComboDictionaryItem<PlayerGroupActionTriggerType>(actionTriggerType, playerGroupData.ActionTriggerTypes[actionTriggerType]) },
        null);
    }

    private void addActionHyperLinkEdit_OpenLink(object sender, OpenLinkEventArgs e) {
      // Marks the click as handled so the link's text is not opened as a link.
      e.Handled = true;
      bean.AddAction?.Invoke(this);
    }

    private void editActionRepositoryItemHyperLinkEdit_OpenLink(object sender, OpenLinkEventArgs e) {
      e.Handled = true;
      // A single click on a link cell focuses its row, so FocusedNode is taken as the clicked
      // action row.
      PlayerGroupActionDescription description = (PlayerGroupActionDescription) actionsTreeList.FocusedNode[itemTreeListColumn];
      bean.EditAction?.Invoke(description.PlayerGroupTriggerAction, description.ActionTriggerType, this);
    }

    private void OnEditAction(PlayerGroupActionTriggerType actionTriggerType, BLPlayerGroupTriggerAction playerGroupTriggerAction) {
      actionsTreeList.BeginUpdate();
      try {
        // Replaces the description in the focused row, relying on focus not having moved since the
        // edit link was clicked.
        actionsTreeList.FocusedNode[itemTreeListColumn] = new PlayerGroupActionDescription(actionTriggerType, playerGroupTriggerAction, bean.PlayerGroupData);
      } finally {
        actionsTreeList.EndUpdate();
      }
    }

    private void deleteActionRepositoryItemHyperLinkEdit_OpenLink(object sender, OpenLinkEventArgs e) {
      e.Handled = true;
      TreeListNode node = actionsTreeList.FocusedNode;
      TreeListNode rootNode = node.ParentNode;
      // Root rows carry no links, but this guard keeps a focused root from being treated as an
      // action.
      if (rootNode == null) { return; }
      // Deleting the only child also deletes its root, so Save finds the root missing and clears
      // that list.
      if (node.PrevNode != null || node.NextNode != null) {
        actionsTreeList.DeleteNode(node);
      } else {
        // last one, delete the whole root node
        actionsTreeList.DeleteNode(rootNode);
      }
    }

    private void actionsTreeList_CustomNodeCellEdit(object sender, GetCustomNodeCellEditEventArgs e) {
      // hide the links on the root node row
      if (e.Node.ParentNode != null) { return; }

      // block link editing
      if (e.Column == editTreeListColumn || e.Column == deleteTreeListColumn) {
        // Child rows return before this line and keep the columns' hyperlink editors.
        e.RepositoryItem = new DevExpress.XtraEditors.Repository.RepositoryItem();
      }
    }

    private void actionsTreeList_NodeCellStyle(object sender, GetCustomNodeCellStyleEventArgs e) {
      // process only the root nodes
      if (e.Node.ParentNode != null) { return; }

      // Builds a bold copy of the row's current font for each root cell that is styled.
      e.Appearance.Font = new System.Drawing.Font(e.Appearance.Font, System.Drawing.FontStyle.Bold);
    }
  }
}
