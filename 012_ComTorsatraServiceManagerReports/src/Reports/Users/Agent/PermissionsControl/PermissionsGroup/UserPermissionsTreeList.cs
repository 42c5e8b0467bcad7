/*
 * A tree list whose CreateNode override makes every node a PermissionTreeNode. Because of this,
 * the results of AppendNode and the FocusedNode can be cast to that type.
 */
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.PermissionsControl.PermissionsGroup
{
    internal class UserPermissionsTreeList : TreeList
    {

        protected override TreeListNode CreateNode(int nodeID, TreeListNodes owner, object tag)
        {
            return new PermissionTreeNode(nodeID, owner);
        }
    }
}
