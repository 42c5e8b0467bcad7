// Stand-in for the DevExpress type DevExpress.XtraEditors.DXErrorProvider.CompareControlOperator (not served here), written from the callers in this tree: called members only.

namespace DevExpress.XtraEditors.DXErrorProvider
{
    public enum CompareControlOperator
    {
        None,
        Equals,
        NotEquals,
        Less,
        Greater,
        GreaterOrEqual,
        LessOrEqual
    }
}
