/*
 * Holds one pairing of a permission id with an access level id and converts it to and from its
 * transport form, TPermissionValue. The permission id is fixed once the object is built, while the
 * access level can be reassigned; that is how the group editor writes a user's choice back into a
 * group's values.
 */
using System;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.PermissionsControl.PermissionsGroup
{
    internal class BLPermissionValue : ITransportable<TPermissionValue>, ICloneable<BLPermissionValue>
    {
        private readonly BLBaseGUID permissionId;
        private BLBaseGUID accessLevelId;

        public BLPermissionValue(BLBaseGUID permissionId, BLBaseGUID accessLevelId)
        {
            this.accessLevelId = accessLevelId;
            this.permissionId = permissionId;
        }

        public BLPermissionValue(TPermissionValue transport)
        {
            // Both raw ids from the transport object are wrapped in new BLBaseGUID instances, so
            // this object does not hold the transport's fields directly.
            this.accessLevelId = new BLBaseGUID(transport.accessLevelId);
            this.permissionId = new BLBaseGUID(transport.permissionId);
        }

        public TPermissionValue CreateTransport()
        {
            return new TPermissionValue()
            {
                accessLevelId = TLConverter.PrepareGuid(this.accessLevelId),
                permissionId = TLConverter.PrepareGuid(this.permissionId)
            };
        }

        public BLBaseGUID AccessLevelId
        {
            get { return this.accessLevelId; } 
            set { this.accessLevelId = value; }
        }

        public BLBaseGUID PermissionId
        {
            get { return this.permissionId; }
        }

        /// <summary>
        /// The copy holds the same BLBaseGUID references as this object. Assigning AccessLevelId on
        /// the copy replaces its reference and leaves the original's value as it was.
        /// </summary>
        public BLPermissionValue Clone()
        {
            return new BLPermissionValue(this.permissionId, this.accessLevelId);
        }
    }
}
