// Stand-in for the DevExpress type DevExpress.Utils.SerializableAppearanceObject (not served here), written from the callers in this tree: called members only.

namespace DevExpress.Utils
{
    /// <summary>An appearance the designer serializes.</summary>
    public class SerializableAppearanceObject : AppearanceObject
    {
    }
}
