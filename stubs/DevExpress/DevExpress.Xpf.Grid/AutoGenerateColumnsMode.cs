// Stand-in for the DevExpress type DevExpress.Xpf.Grid.AutoGenerateColumnsMode (not served here), written from the callers in this tree: called members only.
namespace DevExpress.Xpf.Grid
{
    /// <summary>Whether a WPF grid makes its columns from the data.</summary>
    public enum AutoGenerateColumnsMode
    {
        None,
        AddNew,
        KeepOld,
        RemoveOld
    }
}
