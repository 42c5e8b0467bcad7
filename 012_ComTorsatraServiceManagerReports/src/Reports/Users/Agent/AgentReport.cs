namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent
{
    /// <summary>
    /// The agents' report, as the target that agent actions name.
    /// </summary>
    internal static class AgentReport
    {
    }
}
