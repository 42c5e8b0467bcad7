// Stand-in for the DevExpress type DevExpress.Skins.SkinContainerCollection (not served here), written from the callers in this tree: called members only.
using System;
using System.Collections.ObjectModel;
using System.Linq;

namespace DevExpress.Skins
{
    /// <summary>The registered skins; the name indexer gives null for an unknown name.</summary>
    public class SkinContainerCollection : Collection<SkinContainer>
    {
        public SkinContainer this[string name] => this.FirstOrDefault(s => string.Equals(s.SkinName, name, StringComparison.OrdinalIgnoreCase));
    }
}
