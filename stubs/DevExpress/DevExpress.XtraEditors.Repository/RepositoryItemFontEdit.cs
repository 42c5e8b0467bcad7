// Stand-in for the DevExpress type DevExpress.XtraEditors.Repository.RepositoryItemFontEdit (not served here), written from the callers in this tree: called members only.

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>Settings of a font chooser.</summary>
    public class RepositoryItemFontEdit : RepositoryItemComboBox
    {
        public bool ShowOnlyRegularStyleFonts { get; set; }
    }
}
