using System.Windows.Forms;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;

namespace Com.Torsatra.ServiceManager.UIComponents.UserGUI
{
    /// <summary>
    /// Window that shows one control, sized to it; the caller sets the title and shows it.
    /// </summary>
    public class GroupForm : BaseForm
    {
        public void AddControl(Control control)
        {
            ClientSize = control.Size;
            control.Dock = DockStyle.Fill;
            Controls.Add(control);
        }
    }
}
