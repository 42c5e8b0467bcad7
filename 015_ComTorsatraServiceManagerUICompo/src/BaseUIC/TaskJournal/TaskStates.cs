namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.TaskJournal
{
    /// <summary>
    /// State of a server call in the task journal.
    /// </summary>
    public enum TaskStates
    {
        Inprogress,
        Canceling,
        Complete,
        Error
    }
}
