/*
 * Exposes AppConstants.AppIcon through a public static field, read once at type initialization.
 */
using System.Drawing;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.General;

namespace Com.Torsatra.ServiceManager.UIComponents
{
    public class AppIco
    {
        public static Icon Icon = AppConstants.AppIcon;
    }
}
