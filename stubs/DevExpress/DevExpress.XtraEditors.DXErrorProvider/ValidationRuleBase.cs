// Stand-in for the DevExpress type DevExpress.XtraEditors.DXErrorProvider.ValidationRuleBase (not served here), written from the callers in this tree: called members only.

namespace DevExpress.XtraEditors.DXErrorProvider
{
    public abstract class ValidationRuleBase
    {
    }
}
