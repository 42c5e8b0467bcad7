namespace Com.Torsatra.ServiceManager.BizLogic.Groups
{
    /// <summary>
    /// The side whose explorer an action serves: the server's administrators or an agent.
    /// </summary>
    public enum ServiceProvider
    {
        Server,
        Agent
    }
}
