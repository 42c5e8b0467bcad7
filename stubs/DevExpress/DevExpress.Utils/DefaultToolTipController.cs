// Stand-in for the DevExpress type DevExpress.Utils.DefaultToolTipController (not served here), written from the callers in this tree: called members only.
using System.ComponentModel;

namespace DevExpress.Utils
{
    /// <summary>The form's default tooltip controller, set up from the designer.</summary>
    public class DefaultToolTipController : Component
    {
        public DefaultToolTipController()
        {
        }

        public DefaultToolTipController(IContainer container)
        {
            container?.Add(this);
        }

        public ToolTipController DefaultController => ToolTipController.DefaultController;

        public void SetAllowHtmlText(System.Windows.Forms.Control control, DefaultBoolean value)
        {
            DefaultController.AllowHtmlText = value == DefaultBoolean.True;
        }
    }
}
