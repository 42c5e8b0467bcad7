/*
 * Serializable, cloneable value holding one chosen initiator by id and type. Its display name is
 * copied on clone but plays no part in equality or hashing.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters.Initiator
{
	[SuppressMessage("ReSharper", "UnusedMember.Global")]
	[Serializable]
	public class InitiatorFilter : ICloneable, IEquatable<InitiatorFilter>
	{

		/// <summary>
		/// Leaves Id and Type null. Two such filters compare equal, since object.Equals of two
		/// nulls is true and both hash to 0.
		/// </summary>
		public InitiatorFilter()
		{
		}

		public InitiatorFilter(BLBaseGUID id, BLBaseGUID type)
		{
			Id = id;
			Type = type;
		}

		public string Name { get; set; }

		public BLBaseGUID Id { get;  }

		public BLBaseGUID Type { get; }

		public object Clone()
		{
			return new InitiatorFilter(Id, Type) {Name = Name};
		}

		public bool Equals(InitiatorFilter other)
		{
			if (other == null)
			{
				return false;
			}

			if (ReferenceEquals(this, other))
			{
				return true;
			}

			return Equals(Id, other.Id) && Equals(Type, other.Type);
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

			// The exact runtime type must match, so an instance of a subclass never equals a base
			// instance, even with the same id and type.
			return obj.GetType() == GetType() && Equals((InitiatorFilter) obj);
		}

		public override int GetHashCode()
		{
			unchecked
			{
				return ((Id != null ? Id.GetHashCode() : 0) * 397) ^ (Type != null ? Type.GetHashCode() : 0);
			}
		}
		
	}
}
