using System.Windows.Forms;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.CustomIconTextEdit
{
    /// <summary>
    /// Handles a click on the icon of a CustomIconTextEdit; the location is relative to the icon.
    /// </summary>
    public delegate void IconClickEventHandler(object sender, MouseEventArgs e);
}
