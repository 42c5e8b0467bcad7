// Stand-in for the DevExpress type DevExpress.Skins.SkinProductId (not served here), written from the callers in this tree: called members only.

namespace DevExpress.Skins
{
    public enum SkinProductId
    {
        Common,
        Editors,
        Grid,
        Bars,
        Docking
    }
}
