/*
 * Moves permission data between three shapes: the permission structure tree, a group's dictionary
 * of values keyed by permission id, and the tree list. CreatePermissionsTree walks the structure
 * depth first and appends one row for each named structure node. Each row's level comes from the
 * group, or is the disabled level when the group has no entry. SavePermissionsValues walks the
 * rows back and writes each row's selected level id into the matching dictionary entry.
 * CreateNewPermissionsGroup and ExtendGroupByStructure put disabled entries into the dictionary
 * for structure nodes that have levels; the first does this for a new group, the second only where
 * an entry is missing.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.PermissionsControl.PermissionsGroup
{
    internal static class UserPermissionsHelper
    {
        /// <summary>
        /// ID of column with permission categoryName.
        /// </summary>
        private const int PERISSION_NAME_COLUMN_ID = 0;

        /// <summary>
        /// ID of column with permission value.
        /// </summary>
        private const int PERISSION_VALUE_COLUMN_ID = 1;

        public static PermissionTreeNode CreatePermissionsTree(BLPermissionsGroupEditable group,
            BLPermissionStructureNode structure, TreeList treeList, TreeListNode parentNode,
            BLBaseGUID userPermissionsDisabled)
        {
            // When this structure node has no name, treeNode is null. Its children are then
            // appended with a null parent, which places them at the top level of the tree.
            var treeNode = CreateNode(group, structure, treeList, parentNode, userPermissionsDisabled);

            if (structure.Children != null)
            {
                foreach (BLPermissionStructureNode child in structure.Children)
                {
                    CreatePermissionsTree(group, child,
                        treeList, treeNode, userPermissionsDisabled);
                }
            }
            return treeNode;
        }

        public static void SavePermissionsValues(
            IDictionary<BLBaseGUID, BLPermissionValue> values, TreeListNodes nodes)
        {
            if (nodes != null)
            {
                foreach (PermissionTreeNode node in nodes)
                {
                    // Only rows whose permission id already has an entry are written, so saving
                    // updates existing entries and never adds new ones. Every row is still
                    // searched for children.
                    if (node.PermissionId != null && values.ContainsKey(node.PermissionId))
                    {
                        // The value read back is the BLAccessLevel chosen in the dropdown. Only
                        // its LevelId is stored.
                        BLAccessLevel value = (BLAccessLevel)node.GetValue(PERISSION_VALUE_COLUMN_ID);
                        values[node.PermissionId].AccessLevelId = value.LevelId;
                    }

                    SavePermissionsValues(values, node.Nodes);
                }
            }
        }

        private static PermissionTreeNode CreateNode(BLPermissionsGroupEditable group,
            BLPermissionStructureNode structure, TreeList treeList, TreeListNode parentNode,
            BLBaseGUID userPermissionsDisabled)
        {
            // The level stays null for structure nodes without a permission id. For a permission
            // the group has no entry for, the disabled level is used. For example, a permission
            // added to the structure after the group was saved shows up as disabled.
            BLBaseGUID accessLevelId = null;
            var permissionId = structure.PermissionId;

            if (permissionId != null)
            {
                if (group.Values.ContainsKey(permissionId))
                {
                    accessLevelId = group.Values[permissionId].AccessLevelId;
                }
                else
                {
                    accessLevelId = userPermissionsDisabled;
                }
            }

            // return nothing when structure name is null
            PermissionTreeNode node = null;
            // A structure node with a null or empty name produces no row, and this method returns
            // null for it.
            if (!string.IsNullOrEmpty(structure.Name))
            {
                node = (PermissionTreeNode)treeList.AppendNode(null, parentNode);
                node.PermissionId = structure.PermissionId;
                node.Levels = (System.Collections.ICollection)structure.Levels;
                node.SetValue(PERISSION_NAME_COLUMN_ID, structure.Name);
                if (structure.PermissionId != null)
                {
                    // GetLevelByPermissionId is given the access level id chosen above. The
                    // BLAccessLevel it returns is what the dropdown column displays.
                    var level = structure.GetLevelByPermissionId(accessLevelId);
                    node.SetValue(PERISSION_VALUE_COLUMN_ID, level);
                }
            }
            return node;
        }

        public static BLPermissionsGroupEditable CreateNewPermissionsGroup(
            BLPermissionStructureNode structureNode, BLBaseGUID userPermissionsDisabled)
        {
            var group = new BLPermissionsGroupEditable();
            GetDefaultPermissionsValues(structureNode, group.Values, userPermissionsDisabled);
            return group;
        }

        private static void GetDefaultPermissionsValues(BLPermissionStructureNode structureNode,
            IDictionary<BLBaseGUID, BLPermissionValue> values, BLBaseGUID userPermissionsDisabled)
        {
            // Only structure nodes with at least one level get an entry, and each entry starts at
            // the disabled level. The recursion then visits the children whether or not an entry
            // was added.
            if (structureNode.Levels.Count > 0)
            {
                BLBaseGUID id = structureNode.PermissionId;
                BLPermissionValue value = new BLPermissionValue(id, userPermissionsDisabled);
                values.Add(id, value);
            }

            if (structureNode.Children != null)
            {
                foreach (BLPermissionStructureNode child in structureNode.Children)
                {
                    GetDefaultPermissionsValues(child, values, userPermissionsDisabled);
                }
            }
        }

        public static void ExtendGroupByStructure(BLPermissionsGroupEditable group,
            BLPermissionStructureNode structure, BLBaseGUID userPermissionsDisabled)
        {
            var structurePermissionId = structure.PermissionId;
            // An entry is added only when the node has a permission id, has levels, and is not
            // already in the group, so existing values are never overwritten. For example, a group
            // holding A at full access, checked against a structure with A and B, keeps A as it
            // was and gains B at the disabled level.
            if (structurePermissionId != null && !group.Values.ContainsKey(structurePermissionId)
                && structure.Levels.Count > 0)
            {
                group.Values.Add(structurePermissionId,
                    new BLPermissionValue(structurePermissionId, userPermissionsDisabled));
            }

            if (structure.Children == null)
            {
                return;
            }

            foreach (BLPermissionStructureNode child in structure.Children)
            {
                ExtendGroupByStructure(group, child, userPermissionsDisabled);
            }
        }
    }
}
