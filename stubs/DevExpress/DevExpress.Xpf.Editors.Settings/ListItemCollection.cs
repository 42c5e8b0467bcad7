// Stand-in for the DevExpress type DevExpress.Xpf.Editors.Settings.ListItemCollection (not served here), written from the callers in this tree: called members only.
using System.Collections.ObjectModel;

namespace DevExpress.Xpf.Editors.Settings
{
    /// <summary>The items of a WPF list editor's settings.</summary>
    public class ListItemCollection : ObservableCollection<object>
    {
        public void AddRange(object[] items)
        {
            foreach (var item in items) Add(item);
        }
    }
}
