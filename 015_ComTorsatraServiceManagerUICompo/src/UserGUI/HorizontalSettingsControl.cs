using System.Windows.Forms;

namespace Com.Torsatra.ServiceManager.UIComponents.UserGUI
{
    /// <summary>
    /// The settings control laid out in a row: a horizontal slider with the text box at its right.
    /// </summary>
    public class HorizontalSettingsControl : VerticalSettingsControl
    {
        public HorizontalSettingsControl() : base(Orientation.Horizontal)
        {
        }
    }
}
