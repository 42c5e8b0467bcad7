// Stand-in for the DevExpress type DevExpress.XtraEditors.Repository.RepositoryItemLookUpEditBase (not served here), written from the callers in this tree: called members only.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>The list a look-up editor picks from: its data source and the members shown and kept.</summary>
    public class RepositoryItemLookUpEditBase : RepositoryItemPopupBase
    {
        public object DataSource { get; set; }

        public string DisplayMember { get; set; }

        public string ValueMember { get; set; }

        internal IEnumerable<object> Rows()
        {
            return (DataSource as IEnumerable)?.Cast<object>() ?? Enumerable.Empty<object>();
        }

        internal object GetMemberValue(object row, string member)
        {
            if (row == null || string.IsNullOrEmpty(member)) return row;
            if (row is System.Data.DataRowView view) return view[member];
            return row.GetType().GetProperty(member)?.GetValue(row);
        }

        /// <summary>The row whose value member equals <paramref name="value"/>.</summary>
        public object GetRowByKeyValue(object value)
        {
            return Rows().FirstOrDefault(row => Equals(GetMemberValue(row, ValueMember), value));
        }
    }
}
