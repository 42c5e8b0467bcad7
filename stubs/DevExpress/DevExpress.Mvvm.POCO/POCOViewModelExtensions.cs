// Stand-in for the DevExpress type DevExpress.Mvvm.POCO.POCOViewModelExtensions (not served here), written from the callers in this tree: called members only.

namespace DevExpress.Mvvm.POCO
{
    /// <summary>Helpers of view models made at run time (none is called here; the namespace is imported).</summary>
    public static class POCOViewModelExtensions
    {
    }
}
