/*
 * Maps the Enabled and Disabled template statuses to the GUIDs the server supplies in
 * ClanGameTemplateStatusIds. The GuidEnumConverter base class handles conversion in both
 * directions.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Clans.GameTemplates
{
	internal class GameTemplateStatusEnumConverter : GuidEnumConverter<GameTemplateStatus>
	{
		public GameTemplateStatusEnumConverter(ClanGameTemplateStatusIds statuses)
			: base(new Dictionary<GameTemplateStatus, BLBaseGUID>
			{
				[GameTemplateStatus.Enabled] = statuses.Enabled,
				[GameTemplateStatus.Disabled] = statuses.Disabled
			})
		{
		}
	}
}
