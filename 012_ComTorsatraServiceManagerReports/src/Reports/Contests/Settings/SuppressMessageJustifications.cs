namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings
{
    /// <summary>
    /// Justification texts for the SuppressMessage attributes of the contest settings editors.
    /// </summary>
    internal static class SuppressMessageJustifications
    {
        public const string GeneratedCode = "Generated code";
        public const string SuppressForBinding = "Suppressed for binding";
        public const string SuppressForInternalLogic = "Suppressed for internal logic";
    }
}
