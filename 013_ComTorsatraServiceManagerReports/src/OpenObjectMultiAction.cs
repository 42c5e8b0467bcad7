namespace Com.Torsatra.ServiceManager.ReportsBase
{
    /// <summary>
    /// Special base class for opening objects. Should be used in single menu to correctly distinguish one menu item for all objects
    /// </summary>
    public abstract class OpenObjectMultiAction : MultiSelectionReportAction
    {
        /// <summary>
        /// A null caption lets one menu item stand for all objects opened by this action.
        /// </summary>
        public override string GetCaption()
        {
            return null;
        }
    }
}
