// Stand-in for the DevExpress type DevExpress.XtraEditors.Controls.ComboBoxItemCollection (not served here), written from the callers in this tree: called members only.
using System.Collections;
using System.Collections.ObjectModel;

namespace DevExpress.XtraEditors.Controls
{
    /// <summary>The items of a combo box.</summary>
    public class ComboBoxItemCollection : Collection<object>
    {
        public void AddRange(ICollection items)
        {
            foreach (var item in items) Add(item);
        }

        public void AddRange(IEnumerable items)
        {
            foreach (var item in items) Add(item);
        }

        public void BeginUpdate()
        {
        }

        public void EndUpdate()
        {
        }
    }
}
