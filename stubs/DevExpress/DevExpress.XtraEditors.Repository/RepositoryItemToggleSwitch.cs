// Stand-in for the DevExpress type DevExpress.XtraEditors.Repository.RepositoryItemToggleSwitch (not served here), written from the callers in this tree: called members only.

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>Settings of a toggle switch: the texts of its two states.</summary>
    public class RepositoryItemToggleSwitch : RepositoryItemCheckEdit
    {
        public string OnText { get; set; } = "On";

        public string OffText { get; set; } = "Off";
    }
}
