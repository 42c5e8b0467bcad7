// Stand-in for the DevExpress type DevExpress.XtraEditors.DXErrorProvider.ValidationRule (not served here), written from the callers in this tree: called members only.
using System.Windows.Forms;

namespace DevExpress.XtraEditors.DXErrorProvider
{
    /// <summary>A validation rule that any value passes unless a derived rule says otherwise.</summary>
    public class ValidationRule : ValidationRuleBase
    {
        public override bool Validate(Control control, object value)
        {
            return true;
        }
    }
}
