// Stand-in for the DevExpress type DevExpress.XtraLayout.OptionsCustomizationForm (not served here), written from the callers in this tree: called members only.
using System.Drawing;

namespace DevExpress.XtraLayout
{
    /// <summary>Where the customization form opens.</summary>
    public class OptionsCustomizationForm
    {
        public Rectangle DesignTimeCustomizationFormPositionAndSize { get; set; }
    }
}
