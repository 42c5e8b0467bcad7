/*
 * Builds the "Agent control" folder by passing its title and five new report descriptors to the
 * ReportFolder constructor. The children are created once per folder instance, and the array order
 * is the order they are handed to the base.
 */
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.AgentControl
{
    public class AgentControlFolder : ReportFolder
    {
        public AgentControlFolder()
            : base("Agent control",
                new ITreeConfigReportItem[]
                {
                    new AgentSummaryInfoDescriptor(),
                    new AgentsStatisticsDescriptor(),
                    new AgentAccessRulesDescriptor(),
                    new AgentRegistrationSettingsDescriptor(),
                    new AgentPermissionsGroupDescriptor()
                })
        {
        }
    }
}
