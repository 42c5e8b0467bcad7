namespace Com.Torsatra.ServiceManager.UIComponents.WPF.Validation
{
    /// <summary>
    /// Kind of a validation entry; only Error makes a view model invalid.
    /// </summary>
    public enum ErrorType
    {
        Error,
        Warning,
        Information,
        Soft,
        Critical
    }
}
