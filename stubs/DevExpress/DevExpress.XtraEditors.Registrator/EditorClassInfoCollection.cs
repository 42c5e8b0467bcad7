// Stand-in for the DevExpress type DevExpress.XtraEditors.Registrator.EditorClassInfoCollection (not served here), written from the callers in this tree: called members only.
using System.Collections.ObjectModel;
using System.Linq;

namespace DevExpress.XtraEditors.Registrator
{
    /// <summary>The registered kinds of editors; the name indexer gives null for an unknown name.
    /// Adding a name again replaces the earlier entry.</summary>
    public class EditorClassInfoCollection : Collection<EditorClassInfo>
    {
        public EditorClassInfo this[string name] => this.FirstOrDefault(info => info.Name == name);

        protected override void InsertItem(int index, EditorClassInfo item)
        {
            var existing = this[item.Name];
            if (existing != null)
            {
                SetItem(IndexOf(existing), item);
                return;
            }
            base.InsertItem(index, item);
        }
    }
}
