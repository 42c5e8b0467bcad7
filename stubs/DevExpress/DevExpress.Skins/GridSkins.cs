// Stand-in for the DevExpress type DevExpress.Skins.GridSkins (not served here), written from the callers in this tree: called members only.
using DevExpress.LookAndFeel;

namespace DevExpress.Skins
{
    /// <summary>The grid's skin and the names of its elements.</summary>
    public static class GridSkins
    {
        public const string SkinGridEmptyArea = "GridEmptyArea";

        /// <summary>The grid's skin; it always holds its empty-area element, in the system's colours.</summary>
        public static Skin GetSkin(UserLookAndFeel lookAndFeel)
        {
            var skin = SkinManager.GetSkin(SkinProductId.Grid, lookAndFeel);
            if (skin[SkinGridEmptyArea] == null) skin[SkinGridEmptyArea] = new SkinElement(SkinGridEmptyArea);
            return skin;
        }
    }
}
