/*
 * Pairs an attribute type GUID with a value code GUID as one serializable filter selection.
 * Equality covers both GUIDs, so identical pairs compare equal and hash alike.
 */
using System;
using Com.Torsatra.ServiceManager.BizLogic;
using System.Diagnostics.CodeAnalysis;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.PlayerAttributes.Filters
{
	[Serializable]
	public class PlayerAttributeItem
	{
		public PlayerAttributeItem(BLBaseGUID attributeType, BLBaseGUID attributeValueCode)
		{
			AttributeType = attributeType;
			AttributeValueCode = attributeValueCode;
		}
			
		public BLBaseGUID AttributeType { get; }
		public BLBaseGUID AttributeValueCode { get; }

		[SuppressMessage("ReSharper", "BaseObjectGetHashCodeCallInGetHashCode")]
		public override int GetHashCode()
		{
			unchecked
			{
				// Multiplying the first hash by 397 before the XOR makes the pair (A, B) hash
				// differently from (B, A) in general; a null GUID contributes 0.
				return ((AttributeType != null ? AttributeType.GetHashCode() : 0) * 397) ^
				       (AttributeValueCode != null ? AttributeValueCode.GetHashCode() : 0);
			}
		}

		public override bool Equals(object obj)
		{
			if (!(obj is PlayerAttributeItem other))
				return false;
			
			return Equals(AttributeType, other.AttributeType)
				&& Equals(AttributeValueCode, other.AttributeValueCode);
		}
	}
}
