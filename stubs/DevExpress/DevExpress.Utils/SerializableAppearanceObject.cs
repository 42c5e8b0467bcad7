// Stand-in for the DevExpress type DevExpress.Utils.SerializableAppearanceObject (not served here), written from the callers in this tree: called members only.

namespace DevExpress.Utils
{
    public class SerializableAppearanceObject : AppearanceObject
    {
    }
}
