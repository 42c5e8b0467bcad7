// Stand-in for the DevExpress type DevExpress.XtraEditors.DXErrorProvider.ValidationRule (not served here), written from the callers in this tree: called members only.

namespace DevExpress.XtraEditors.DXErrorProvider
{
    public class ValidationRule : ValidationRuleBase
    {
    }
}
