/*
 * Maps five PokerTableAttributeGroup values to the server GUIDs held in
 * PokerTableAttributeGroupIds and passes the map to GuidEnumConverter.
 * PokerTableGroupAttributesMultiSelector uses it to turn groups named in selector attributes into
 * GUIDs.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Attributes
{
	internal class PokerTableAttributeGroupsEnumConverter : GuidEnumConverter<PokerTableAttributeGroup>
	{
		public PokerTableAttributeGroupsEnumConverter(
			PokerTableAttributeGroupIds pokerTableAttributeGroupIds
		)
			: base(
				new Dictionary<PokerTableAttributeGroup, BLBaseGUID>
				{
					[PokerTableAttributeGroup.Gameplay] = pokerTableAttributeGroupIds.Gameplay,
					[PokerTableAttributeGroup.OfcFantasy] = pokerTableAttributeGroupIds.OfcFantasy,
					[PokerTableAttributeGroup.Other] = pokerTableAttributeGroupIds.Other,
					[PokerTableAttributeGroup.Seats] = pokerTableAttributeGroupIds.Seats,
					[PokerTableAttributeGroup.GameType] = pokerTableAttributeGroupIds.GameType
				}
			) { }
	}
}
