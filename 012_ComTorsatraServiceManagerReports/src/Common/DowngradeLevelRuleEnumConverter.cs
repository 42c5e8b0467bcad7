/*
 * Builds the table linking each of the three DowngradeLevelRule values to the GUID held in the
 * matching DowngradeLevelRuleId property. It passes that table to the GuidEnumConverter base, so
 * the GUIDs come from the ids given at construction.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;

namespace Com.Torsatra.ServiceManager.Reports.Common
{
    public class DowngradeLevelRuleEnumConverter : GuidEnumConverter<DowngradeLevelRule>
    {
        public DowngradeLevelRuleEnumConverter(DowngradeLevelRuleId ids) : base(
            new Dictionary<DowngradeLevelRule, BLBaseGUID>
            {
                [DowngradeLevelRule.ToDefaultLevel] = ids.ToDefaultLevel,
                [DowngradeLevelRule.ToObtainedLevel] = ids.ToObtainedLevel,
                [DowngradeLevelRule.ToPreviousLevel] = ids.ToPreviousLevel,
            })
        {
        }
    }
}
