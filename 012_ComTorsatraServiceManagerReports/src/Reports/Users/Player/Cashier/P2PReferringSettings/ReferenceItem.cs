/*
 * Identifies one reference point for promotion expiration by promotion index and reference type.
 * It uses value equality so that it works as a dictionary key and can be matched against a newly
 * built instance.
 */
using System;
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.P2PReferringSettings
{
    internal class ReferenceItem
    {
        private readonly int index;
        private readonly BLBaseGUID type;

        public ReferenceItem(int index, BLBaseGUID type)
        {
            this.index = index;
            this.type = type;
        }

        public int Index
        {
            get
            {
                return index;
            }
        }

        public BLBaseGUID Type
        {
            get
            {
                return type;
            }
        }

        private bool Equals(ReferenceItem other)
        {
            return index == other.index && Equals(type, other.type);
        }

        public override bool Equals(
            object obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            // Requires the exact same runtime type, so a subclass instance never equals a
            // ReferenceItem.
            if (obj.GetType() != GetType())
            {
                return false;
            }

            return Equals((ReferenceItem)obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // Example: index 2 gives 794 before the XOR with the type's hash; unchecked lets
                // the multiply wrap instead of throwing.
                return (index * 397) ^ (type != null ? type.GetHashCode() : 0);
            }
        }
    }
}
