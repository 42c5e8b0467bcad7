/*
 * A tree-list node that also carries a permission id and the access levels that can be chosen for
 * it. Its second column holds a BLAccessLevel. GetCurrnetLevel returns that level's LevelId, or
 * null when the cell is empty.
 */
using System.Collections;
using Com.Torsatra.ServiceManager.BizLogic;
using DevExpress.XtraTreeList.Nodes;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.PermissionsControl.PermissionsGroup
{
    /// <summary>
    /// Tree node with permission categoryName in 1st column and permission value in 2nd.
    /// </summary>
    internal class PermissionTreeNode : TreeListNode
    {
        /// <summary>
        /// ID of column with permission value.
        /// </summary>
        private const int PERISSION_VALUE_COLUMN_ID = 1;

        /// <summary>
        /// When this is null or empty the row has nothing to choose from, and the form refuses to
        /// open an editor on it.
        /// </summary>
        private ICollection levels;
        private BLBaseGUID permissionId;

        protected internal PermissionTreeNode(int id, TreeListNodes owner)
            : base(id, owner)
        {
        }

        public ICollection Levels
        {
            get { return this.levels; }
            set { this.levels = value; }
        }

        public BLBaseGUID PermissionId
        {
            get { return this.permissionId; }
            set { this.permissionId = value; }
        }

        public object GetCurrnetLevel()
        {
            object value = this.GetValue(PERISSION_VALUE_COLUMN_ID);
            if (value == null)
            {
                return null;
            }
            // The cast requires the value column to hold only BLAccessLevel objects, which is what
            // UserPermissionsHelper writes there.
            return ((BLAccessLevel)value).LevelId;
        }
    }
}
