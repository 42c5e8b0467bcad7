// Stand-in for the DevExpress type DevExpress.Mvvm.Native.LinqExtensions (not served here), written from the callers in this tree: called members only.

namespace DevExpress.Mvvm.Native
{
    /// <summary>Helpers over sequences (none is called here; the namespace is imported).</summary>
    public static class LinqExtensions
    {
    }
}
