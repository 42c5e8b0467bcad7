// Stand-in for the DevExpress type DevExpress.Skins.Skin (not served here), written from the callers in this tree: called members only.
using System.Collections.Generic;

namespace DevExpress.Skins
{
    /// <summary>The elements of one product's skin, by name; an unknown name gives null.</summary>
    public class Skin
    {
        private readonly Dictionary<string, SkinElement> elements = new Dictionary<string, SkinElement>();

        public SkinElement this[string name]
        {
            get { return elements.TryGetValue(name, out var element) ? element : null; }
            set { elements[name] = value; }
        }
    }
}
