/*
 * Classifies a GUI element as an action, a report or other.
 */
namespace Com.Torsatra.ServiceManager.Reports.Diagnostics.Permissions
{
    public enum GuiElementType
    {
        Other,

        Action,

        Report
    }
}
