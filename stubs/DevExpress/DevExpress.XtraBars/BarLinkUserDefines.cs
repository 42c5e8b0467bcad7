// Stand-in for the DevExpress type DevExpress.XtraBars.BarLinkUserDefines (not served here), written from the callers in this tree: called members only.
using System;

namespace DevExpress.XtraBars
{
    /// <summary>Which settings a link sets itself instead of taking its item's.</summary>
    [Flags]
    public enum BarLinkUserDefines
    {
        None = 0,
        Caption = 1,
        PaintStyle = 2,
        Width = 4,
        KeyTip = 8
    }
}
