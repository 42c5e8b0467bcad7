// Stand-in for the DevExpress type DevExpress.Skins.SkinContainer (not served here), written from the callers in this tree: called members only.

namespace DevExpress.Skins
{
    /// <summary>A registered skin.</summary>
    public class SkinContainer
    {
        public SkinContainer(string skinName)
        {
            SkinName = skinName;
        }

        public string SkinName { get; }
    }
}
