// Stand-in for the DevExpress type DevExpress.Utils.ToolTipController (not served here), written from the callers in this tree: called members only.
using System.ComponentModel;

namespace DevExpress.Utils
{
    public class ToolTipController : Component
    {
        /// <summary>The controller shared by the controls that name none of their own.</summary>
        public static ToolTipController DefaultController { get; } = new ToolTipController();
    }
}
