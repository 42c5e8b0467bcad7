/*
 * Groups summable values that may be added together, with two keys equal when their Type is equal.
 */
using System;
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Common.SummableValue
{
    /// <summary>
    /// Says which summable values add up together: values of the same type. Money keys narrow this
    /// down further.
    /// </summary>
    internal class SummableValueKey : ISummableValueKey, IEquatable<SummableValueKey>
    {
        public SummableValueKey(SummableValueType type)
        {
            Type = type;
        }

        public SummableValueType Type { get; }

        public bool Equals(SummableValueKey other)
        {
            if (other is null)
                return false;
            if (ReferenceEquals(this, other))
                return true;
            return Type == other.Type;
        }

        public override bool Equals(object? obj)
        {
            if (obj is null)
                return false;
            if (ReferenceEquals(this, obj))
                return true;
            // Requiring the same runtime type means an instance of a derived key class never
            // equals a plain key with the same Type.
            return obj.GetType() == GetType() && Equals((SummableValueKey)obj);
        }

        public override int GetHashCode()
        {
            // The enum's numeric value, which is the same for any two keys that are equal by Type.
            return (int)Type;
        }
    }
}
