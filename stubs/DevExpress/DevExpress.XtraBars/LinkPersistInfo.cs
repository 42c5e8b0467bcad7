// Stand-in for the DevExpress type DevExpress.XtraBars.LinkPersistInfo (not served here), written from the callers in this tree: called members only.

namespace DevExpress.XtraBars
{
    /// <summary>A designer entry placing an item on a menu.</summary>
    public class LinkPersistInfo
    {
        public LinkPersistInfo(BarItem item, bool beginGroup = false)
        {
            Item = item;
            BeginGroup = beginGroup;
        }

        public BarItem Item { get; }

        public bool BeginGroup { get; }

        public LinkPersistInfo(BarLinkUserDefines userDefines, BarItem item, BarItemPaintStyle paintStyle)
            : this(item)
        {
            UserDefines = userDefines;
            PaintStyle = paintStyle;
        }

        public LinkPersistInfo(BarLinkUserDefines userDefines, BarItem item, string keyTip, bool beginGroup, bool mostRecentlyUsed, bool visible, int width, string caption, BarItemPaintStyle paintStyle)
            : this(item, beginGroup)
        {
            UserDefines = userDefines;
            KeyTip = keyTip;
            Visible = visible;
            Width = width;
            Caption = caption;
            PaintStyle = paintStyle;
        }

        public BarLinkUserDefines UserDefines { get; }

        public BarItemPaintStyle PaintStyle { get; }

        public string KeyTip { get; }

        public int Width { get; }

        public string Caption { get; }

        public bool Visible { get; set; } = true;
    }
}
