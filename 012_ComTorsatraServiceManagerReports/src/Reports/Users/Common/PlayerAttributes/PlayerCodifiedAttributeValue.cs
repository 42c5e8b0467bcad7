/*
 * Converts one transport possible value into a GUID code, an importance enum, a name and a short
 * name. The importance GUID is resolved through a new value-importance converter built from the
 * supplied id set.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.PlayerAttributes
{
	public class PlayerCodifiedAttributeValue
	{
		public PlayerCodifiedAttributeValue(TPlayerCodifiedAttributeValue transport, PlayerAttributeValueImportanceIds playerAttributeValueImportanceIds)
		{
			Code = TLConverterBase.GetBaseGUID(transport.code);
			Importance = new PlayerAttributeValueImportanceEnumConverter(playerAttributeValueImportanceIds)
				.CreateEnum(TLConverterBase.GetBaseGUID(transport.importance));
			Name = transport.name;
			ShortName = transport.shortName;
		}

		public BLBaseGUID Code { get; }
		public PlayerAttributeValueImportance Importance { get; }
		public string Name { get; }
		public string ShortName { get; }
	}
}
