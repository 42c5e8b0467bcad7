// Stand-in for the DevExpress type DevExpress.Skins.GridSkins (not served here), written from the callers in this tree: called members only.
using DevExpress.LookAndFeel;

namespace DevExpress.Skins
{
    /// <summary>The grid's skin and the names of its elements.</summary>
    public static class GridSkins
    {
        public const string SkinGridEmptyArea = "GridEmptyArea";

        public static Skin GetSkin(UserLookAndFeel lookAndFeel)
        {
            return SkinManager.GetSkin(SkinProductId.Grid, lookAndFeel);
        }
    }
}
