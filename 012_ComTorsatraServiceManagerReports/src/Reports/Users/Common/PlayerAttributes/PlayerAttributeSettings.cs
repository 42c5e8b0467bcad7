/*
 * Converts a transport attribute-settings record into an attribute type enum, an importance enum
 * and a list of possible values. Each GUID is resolved through the converter that matches it,
 * built from the server's id sets.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.TransportLayer;
using System.Collections.Generic;
using System.Linq;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.PlayerAttributes
{
	public class PlayerAttributeSettings
	{
		public PlayerAttributeSettings(
			TPlayerAttributeSettings transport,
			PlayerAttributeTypeIds playerAttributeTypeIds,
			PlayerAttributeImportanceIds playerAttributeImportanceIds,
			PlayerAttributeValueImportanceIds playerAttributeValueImportanceIds)
		{
			AttributeType = new PlayerAttributeTypeEnumConverter(playerAttributeTypeIds).CreateEnum(TLConverterBase.GetBaseGUID(transport.attributeType));
			AttributeImportance = new PlayerAttributeImportanceEnumConverter(playerAttributeImportanceIds)
				.CreateEnum(TLConverterBase.GetBaseGUID(transport.attributeImportance));

			// When the transport has no possible values, PossibleValues stays null rather than an
			// empty list, so callers must check for null.
			if (transport.possibleValues != null)
			{
				PossibleValues = transport.possibleValues
					.Select(possibleValue => new PlayerCodifiedAttributeValue(possibleValue, playerAttributeValueImportanceIds))
					.ToList();
			}
		}

		public PlayerAttributeImportance AttributeImportance { get; }
		public PlayerAttributeType AttributeType { get; }
		public IReadOnlyList<PlayerCodifiedAttributeValue> PossibleValues { get; }
	}
}
