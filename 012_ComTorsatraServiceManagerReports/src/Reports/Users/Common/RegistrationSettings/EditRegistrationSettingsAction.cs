namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.RegistrationSettings
{
    using Com.Torsatra.ServiceManager.ReportsBase;

    /// <summary>
    /// Represents the process of editing the settings.
    /// </summary>
    internal abstract class EditRegistrationSettingsAction : SingleSelectionAction
    {
        /// <summary>
        /// Gets report caption.
        /// </summary>
        /// <returns>
        /// Report caption.
        /// </returns>
        public override string GetCaption()
        {
            // A fixed caption shown for the single-selection edit action.
            return "Edit registration settings";
        }
    }
}
