/*
 * This business object holds one entry of the permission-group list and keeps the name from its
 * transport record. Its Guid comes from the identifiable base class and is used as the dictionary
 * key wherever group names are indexed.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.PermissionsControl.Common
{
    class BLPermissionsGroupName : BLBaseIdentifiableObject<TPermissionsGroupName>
    {
        private readonly string name;

        protected BLPermissionsGroupName(TPermissionsGroupName transport, IServer server) : base(transport)
        {
            name = transport.name;
        }

        public string Name
        {
            get { return name; }
        }
    }
}
