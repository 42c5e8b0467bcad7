// Stand-in for the DevExpress type DevExpress.XtraEditors.LookUpEdit (not served here), written from the callers in this tree: called members only.
using System.Collections;
using System.Linq;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>Picks a row of <see cref="RepositoryItemLookUpEditBase.DataSource"/>: shows its display member, holds its value member.
    /// Text that matches no row goes to <see cref="ProcessNewValue"/>.</summary>
    public class LookUpEdit : LookUpEditBase
    {
        public new RepositoryItemLookUpEdit Properties => (RepositoryItemLookUpEdit)base.Properties;

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemLookUpEdit();
        }

        public event ProcessNewValueEventHandler ProcessNewValue;

        protected override string FormatText(object value)
        {
            var row = Properties.GetRowByKeyValue(value);
            return row == null ? base.FormatText(value) : Properties.GetMemberValue(row, Properties.DisplayMember)?.ToString();
        }

        protected override object ParseText(string text)
        {
            var row = Properties.Rows().FirstOrDefault(r => Equals(Properties.GetMemberValue(r, Properties.DisplayMember)?.ToString(), text));
            if (row != null) return Properties.GetMemberValue(row, Properties.ValueMember);
            var e = new ProcessNewValueEventArgs(text);
            ProcessNewValue?.Invoke(this, e);
            return e.Handled ? e.DisplayValue : EditValue;
        }
    }
}
