// Stand-in for the DevExpress type DevExpress.XtraEditors.ShowTabs (not served here), written from the callers in this tree: called members only.
namespace DevExpress.XtraEditors
{
    /// <summary>The pages of the colour dialog.</summary>
    public enum ShowTabs
    {
        All,
        RGBModel,
        HSBModel
    }
}
