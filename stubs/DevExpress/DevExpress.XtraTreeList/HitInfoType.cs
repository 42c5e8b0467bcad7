// Stand-in for the DevExpress type DevExpress.XtraTreeList.HitInfoType (not served here), written from the callers in this tree: called members only.

namespace DevExpress.XtraTreeList
{
    public enum HitInfoType
    {
        None,
        Cell,
        EmptyRow,
        Button,
        Column,
        Row,
        NodeCheckBox,
        RowFooter
    }
}
