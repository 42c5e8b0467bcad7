// Stand-in for the DevExpress type DevExpress.XtraEditors.DXErrorProvider.ConditionOperator (not served here), written from the callers in this tree: called members only.

namespace DevExpress.XtraEditors.DXErrorProvider
{
    public enum ConditionOperator
    {
        None,
        Equals,
        NotEquals,
        Between,
        NotBetween,
        Less,
        Greater,
        GreaterOrEqual,
        LessOrEqual,
        BeginsWith,
        EndsWith,
        Contains,
        NotContains,
        Like,
        NotLike,
        IsBlank,
        IsNotBlank,
        AnyOf,
        NotAnyOf
    }
}
