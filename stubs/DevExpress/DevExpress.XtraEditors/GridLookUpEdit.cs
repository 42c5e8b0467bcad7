// Stand-in for the DevExpress type DevExpress.XtraEditors.GridLookUpEdit (not served here), written from the callers in this tree: called members only.
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>A look-up editor whose list is a grid view.</summary>
    public class GridLookUpEdit : LookUpEditBase
    {
        public new RepositoryItemGridLookUpEdit Properties => (RepositoryItemGridLookUpEdit)base.Properties;

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemGridLookUpEdit();
        }

        protected override string FormatText(object value)
        {
            var row = Properties.GetRowByKeyValue(value);
            return row == null ? base.FormatText(value) : Properties.GetMemberValue(row, Properties.DisplayMember)?.ToString();
        }
    }
}
