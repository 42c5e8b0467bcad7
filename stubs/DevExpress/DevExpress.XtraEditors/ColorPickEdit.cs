// Stand-in for the DevExpress type DevExpress.XtraEditors.ColorPickEdit (not served here), written from the callers in this tree: called members only.
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>A colour editor with a palette and a colour dialog.</summary>
    public class ColorPickEdit : ColorEdit
    {
        public new RepositoryItemColorPickEdit Properties => (RepositoryItemColorPickEdit)base.Properties;

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemColorPickEdit();
        }
    }
}
