// Stand-in for the DevExpress type DevExpress.XtraTreeList.LineStyle (not served here), written from the callers in this tree: called members only.

namespace DevExpress.XtraTreeList
{
    public enum LineStyle
    {
        None,
        Percent50,
        Solid,
        Dark,
        Light,
        Wide,
        Large
    }
}
