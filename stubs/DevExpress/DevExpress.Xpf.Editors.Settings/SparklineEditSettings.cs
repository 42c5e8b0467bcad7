// Stand-in for the DevExpress type DevExpress.Xpf.Editors.Settings.SparklineEditSettings (not served here), written from the callers in this tree: called members only.
namespace DevExpress.Xpf.Editors.Settings
{
    /// <summary>Settings of a cell that draws its list of numbers as a small chart.</summary>
    public class SparklineEditSettings : BaseEditSettings
    {
    }
}
