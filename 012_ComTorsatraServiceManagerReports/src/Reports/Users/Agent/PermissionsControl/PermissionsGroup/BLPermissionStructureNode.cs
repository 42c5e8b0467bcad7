/*
 * This class turns a transport permission tree into business nodes. The constructor recurses
 * through the children and creates one node for each transport node. Each node keeps its id, name
 * and access levels. BLPermissionsGroupEditable walks these nodes to collect every permission id
 * in a subtree.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.PermissionsControl.PermissionsGroup
{
    public class BLPermissionStructureNode
    {
        private readonly IList<BLPermissionStructureNode> children;
        private readonly BLBaseGUID permissionId;
        private readonly IList<BLAccessLevel> levels;
        private readonly string name;

        public BLPermissionStructureNode(TPermissionStructureNode transport)
        {
            permissionId = TLConverterBase.GetBaseGUID(transport.guid);
            name = transport.name;
            levels = new List<BLAccessLevel>();

            // A null or empty level array gives an empty list, so Levels is never null.
            if (transport.levels != null && transport.levels.Length > 0)
            {
                foreach (var transportAccessLevel in transport.levels)
                {
                    var level = new BLAccessLevel(transportAccessLevel);
                    levels.Add(level);
                }
            }

            // Children stays null when the transport has no child array. An empty array gives an
            // empty list.
            if (transport.children != null)
            {
                children = new List<BLPermissionStructureNode>();
                foreach (var transportChild in transport.children)
                {
                    children.Add(new BLPermissionStructureNode(transportChild));
                }
            }
        }

        public IList<BLPermissionStructureNode> Children
        {
            get
            {
                return children;
            }
        }

        public BLBaseGUID PermissionId
        {
            get
            {
                return permissionId;
            }
        }

        public IList<BLAccessLevel> Levels
        {
            get { return levels; }
        }

        public string Name
        {
            get { return name; }
        }

        public BLAccessLevel GetLevelByPermissionId(BLBaseGUID searchedPrmissionId)
        {
            // This returns the first level whose LevelId equals the argument, or null when none
            // match.
            return levels.FirstOrDefault(level => new BLBaseGUID(level.LevelId).Equals(searchedPrmissionId));
        }
    }
}
