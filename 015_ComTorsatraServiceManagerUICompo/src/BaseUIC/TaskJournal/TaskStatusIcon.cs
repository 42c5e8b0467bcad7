namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.TaskJournal
{
    /// <summary>
    /// Icon of a server call in the task journal.
    /// </summary>
    public enum TaskStatusIcon
    {
        Executed,
        Error,
        Ok
    }
}
