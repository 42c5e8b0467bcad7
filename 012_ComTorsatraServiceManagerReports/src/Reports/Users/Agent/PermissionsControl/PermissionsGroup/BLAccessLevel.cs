/*
 * A read-only access level is built from its transport record, keeping the name and wrapping the
 * transport guid as a BLBaseGUID.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.PermissionsControl.PermissionsGroup
{
    public class BLAccessLevel
    {
        private readonly string name;
        private readonly BLBaseGUID levelId;

        public BLAccessLevel(TAccessLevel transport)
        {
            name = transport.name;
            levelId = new BLBaseGUID(transport.guid);
        }

        public string Name
        {
            get { return name; }
        }

        public BLBaseGUID LevelId
        {
            get { return levelId; }
        }

        /// <summary>
        /// Returning the name lets any control that shows items through ToString display the
        /// level's name.
        /// </summary>
        public override string ToString()
        {
            return name;
        }
    }
}
