/*
 * Maps the Important and Normal importance values to GUIDs from the server's id set so
 * GuidEnumConverter can translate between them; only these two values are mapped.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.PlayerAttributes
{
	public class PlayerAttributeImportanceEnumConverter :
		GuidEnumConverter<PlayerAttributeImportance>
	{
		public PlayerAttributeImportanceEnumConverter(PlayerAttributeImportanceIds playerAttributeImportanceIds)
			: base(new Dictionary<PlayerAttributeImportance, BLBaseGUID>
				{
					{ PlayerAttributeImportance.Important, playerAttributeImportanceIds.Important },
					{ PlayerAttributeImportance.Normal, playerAttributeImportanceIds.Normal }
				})
		{
		}
	}
}
