// Stand-in for the DevExpress type DevExpress.Data.Filtering.Helpers.IBoundProperty (not served here), written from the callers in this tree: called members only.
using System;

namespace DevExpress.Data.Filtering.Helpers
{
    /// <summary>A property a filter can test: name, caption and type.</summary>
    public interface IBoundProperty
    {
        string Name { get; }

        string DisplayName { get; }

        Type Type { get; }
    }
}
