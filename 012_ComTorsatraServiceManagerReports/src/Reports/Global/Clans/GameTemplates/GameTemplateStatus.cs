/*
 * Enabled or disabled state of a clan game template. Enabled is 0, so it is the default.
 */
using Com.Torsatra.ServiceManager.Reports.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Clans.GameTemplates
{
    enum GameTemplateStatus
    {
        [EnumDescription("ClanGameTemplateStatus_Enabled")]
        Enabled,
        [EnumDescription("ClanGameTemplateStatus_Disabled")]
        Disabled
    }
}
