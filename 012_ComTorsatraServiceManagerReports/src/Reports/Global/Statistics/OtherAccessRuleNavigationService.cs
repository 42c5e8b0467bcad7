/*
 * Access rule navigation for the statistics data filter. It passes fixed captions to the base
 * class, then sets UserType to BLBaseGUID.EmptyGuid, the same empty user GUID that
 * PlayerStatisticsService passes when it loads these rules.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Rules;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Statistics
{
	internal class OtherAccessRuleNavigationService : AccessRuleNavigationService
	{
		public OtherAccessRuleNavigationService(IServer server, BLBaseGUID[] creatableAccessAreasTypes,
			BLBaseGUID selectedAccessAreasTypes) : base(server, "Create access rule", "Edit player access rule",
			"View player access rule", creatableAccessAreasTypes, selectedAccessAreasTypes)
		{
			UserType = BLBaseGUID.EmptyGuid;
		}
	}
}
