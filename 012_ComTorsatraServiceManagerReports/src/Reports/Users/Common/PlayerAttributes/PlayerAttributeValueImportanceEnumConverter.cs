/*
 * Maps the four value importance levels, Alert, Major, Minor and Normal, to GUIDs from the
 * server's id set. PlayerCodifiedAttributeValue uses it to turn a transport importance GUID into
 * the enum.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.PlayerAttributes
{
	public class PlayerAttributeValueImportanceEnumConverter :
		GuidEnumConverter<PlayerAttributeValueImportance>
	{
		public PlayerAttributeValueImportanceEnumConverter(
			PlayerAttributeValueImportanceIds playerAttributeValueImportanceIds)
			: base(new Dictionary<PlayerAttributeValueImportance, BLBaseGUID>
				{
					{ PlayerAttributeValueImportance.Alert, playerAttributeValueImportanceIds.Alert },
					{ PlayerAttributeValueImportance.Major, playerAttributeValueImportanceIds.Major },
					{ PlayerAttributeValueImportance.Minor, playerAttributeValueImportanceIds.Minor },
					{ PlayerAttributeValueImportance.Normal, playerAttributeValueImportanceIds.Normal }
				})
		{
		}
	}
}
