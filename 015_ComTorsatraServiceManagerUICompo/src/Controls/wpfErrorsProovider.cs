using System.Windows.Controls;

namespace Com.Torsatra.ServiceManager.Controls
{
    /// <summary>
    /// Shows the validation error of a field beside it; its Content is the error.
    /// </summary>
    public class wpfErrorsProovider : Label
    {
    }
}
