/*
 * This is an editable copy of a permission group, limited to the permissions in one structure
 * tree. The constructor first collects every permission id in the tree by depth-first recursion.
 * It then keeps only the group values whose PermissionId is among those ids. ConverToTransport
 * writes the name and values into a TPermissionsGroup. Clone fills a new dictionary with the
 * result of each value's Clone.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Utils;
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.PermissionsControl.PermissionsGroup
{
    class BLPermissionsGroupEditable : BLBaseLogicTransportable<TPermissionsGroup>, ICloneable<BLPermissionsGroupEditable>
    {
        private string name;

        /// <summary>
        /// The dictionary is keyed by PermissionId, and each key equals its value's own
        /// PermissionId.
        /// </summary>
        private readonly IDictionary<BLBaseGUID, BLPermissionValue> values;

        public BLPermissionsGroupEditable()
        {
            values = new Dictionary<BLBaseGUID, BLPermissionValue>();
        }

        public BLPermissionsGroupEditable(BLAgentPermissionsGroup permissionsGroup, BLPermissionStructureNode permissionStructureNode)
        {
            name = permissionsGroup.Name;
            Guid = permissionsGroup.Guid;

            ICollection<BLBaseGUID> structureNodeFullTree = new List<BLBaseGUID>();
            AddPermissionStructureId(structureNodeFullTree, permissionStructureNode);

            values = new Dictionary<BLBaseGUID, BLPermissionValue>();
            foreach (BLPermissionValue permissionsGroupValue in permissionsGroup.Values)
            {
                // Example: a tree has root A with children B and C, and the group holds values for
                // A, B and D. Only A and B are kept.
                if (structureNodeFullTree.Contains(permissionsGroupValue.PermissionId))
                {
                    // A duplicate PermissionId among the group's values makes Add throw
                    // ArgumentException.
                    values.Add(permissionsGroupValue.PermissionId, permissionsGroupValue);
                }
            }
        }

        private static void AddPermissionStructureId(ICollection<BLBaseGUID> permissionStructureIds, BLPermissionStructureNode rootPermissionStructureNode)
        {
            // Each node's id is added before its children's ids, so the list ends up in pre-order.
            // A node with no children ends that branch of the recursion.
            permissionStructureIds.Add(rootPermissionStructureNode.PermissionId);

            if (CollectionUtils.IsEmpty(rootPermissionStructureNode.Children))
            {
                return;
            }

            foreach (BLPermissionStructureNode childStructureNode in rootPermissionStructureNode.Children)
            {
                AddPermissionStructureId(permissionStructureIds, childStructureNode);
            }
        }

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        public IDictionary<BLBaseGUID, BLPermissionValue> Values
        {
            get { return values; }
        }

        protected override TPermissionsGroup ConverToTransport()
        {
            var transport = new TPermissionsGroup();
            transport.name = name;

            // The array is sized to the number of values and filled in the dictionary's
            // enumeration order.
            transport.values = new TPermissionValue[values.Count];
            int i = 0;
            foreach (BLPermissionValue value in values.Values)
            {
                transport.values[i] = value.CreateTransport();
                i++;
            }

            return transport;
        }

        public BLPermissionsGroupEditable Clone()
        {
            BLPermissionsGroupEditable clone = new BLPermissionsGroupEditable();

            // The identifier is copied into a new BLBaseGUID instead of being shared with the
            // source.
            clone.Guid = new BLBaseGUID(this.Guid);
            clone.name = name;

            foreach (BLPermissionValue value in values.Values)
            {
                // Each value is cloned and stored under the clone's PermissionId.
                BLPermissionValue valueClone = value.Clone();
                clone.values.Add(valueClone.PermissionId, valueClone);
            }

            return clone;
        }

        public override string ToString()
        {
            return name;
        }
    }
}
