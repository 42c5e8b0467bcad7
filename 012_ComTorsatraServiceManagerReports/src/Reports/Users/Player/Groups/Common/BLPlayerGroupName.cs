/*
 * Holds a player group's name and status, converting to and from the transport form. Status comes
 * through a converter built on the server's player-group status constants. The same constants are
 * kept so the status can be turned back into an id when converting out. Equality and hashing use
 * the name and status only. Sorting is by name under the invariant culture, and Clone copies every
 * field into a new instance with the same Guid.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;
using System;
using Com.Torsatra.ServiceManager.BaseUI;
using ServerConstants = Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Groups.Common
{
    internal class BLPlayerGroupName : BLBaseLogicTransportable<TPlayerGroupName>, IComparable<BLPlayerGroupName>, ICloneable<BLPlayerGroupName>, IEquatable<BLPlayerGroupName>
    {
        private readonly ServerConstants.BLPlayerGroupStatus statuses;

        public BLPlayerGroupName(TPlayerGroupName transport, IServer server)
            : base(transport)
        {
            Name = transport.name;
            statuses = SessionDataCache.Instance[server].Constants.PlayerGroupStatus;
            // The transport's status id is mapped through this server's constant table into the
            // status enum value.
            Status = new PlayerGroupStatusEnumConverter(statuses).CreateEnum(transport.status.GetBaseGUID());
        }

        /// <summary>
        /// Copy constructor used by Clone. It shares the Guid and the status constants and copies
        /// the name and status.
        /// </summary>
        private BLPlayerGroupName(BLPlayerGroupName other)
            : base(other.Guid)
        {
            Name = other.Name;
            statuses = other.statuses;
            Status = other.Status;
        }

        public string Name { get; }
        public PlayerGroupStatus Status { get; }

        public BLPlayerGroupName Clone()
        {
            return new BLPlayerGroupName(this);
        }

        public override string ToString()
        {
            return Name;
        }

        public int CompareTo(BLPlayerGroupName other)
        {
            // Compares names only, so two groups with the same name but different status sort as
            // equal.
            return string.Compare(Name, other.Name, StringComparison.InvariantCulture);
        }

        /// <summary>
        /// Reverses the constructor: a new converter over the same constants turns Status back into
        /// an id for the transport.
        /// </summary>
        protected override TPlayerGroupName ConverToTransport()
        {
            return new TPlayerGroupName
            {
                name = Name,
                status = new PlayerGroupStatusEnumConverter(statuses).CreateId(Status).PrepareGuid()
            };
        }

        public bool Equals(BLPlayerGroupName other)
        {
            if (other == null)
            {
                return false;
            }

            if (ReferenceEquals(this, other))
            {
                return true;
            }

            // The Guid is not compared, so two objects with the same name and status are equal
            // even if their ids differ. The name comparison is ordinal.
            return string.Equals(Name, other.Name) && Equals(Status, other.Status);
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            // Requires an exact type match, so an instance of a derived type never equals a plain
            // instance.
            if (obj.GetType() != GetType())
            {
                return false;
            }

            return Equals((BLPlayerGroupName)obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // Hashes the same two fields Equals compares, which keeps equal objects hashing
                // alike. A null name contributes zero, and unchecked lets the multiply wrap
                // instead of throwing.
                return ((Name != null ? Name.GetHashCode() : 0) * 397) ^ Status.GetHashCode();
            }
        }
    }
}
