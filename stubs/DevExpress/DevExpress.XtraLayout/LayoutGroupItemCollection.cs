// Stand-in for the DevExpress type DevExpress.XtraLayout.LayoutGroupItemCollection (not served here), written from the callers in this tree: called members only.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace DevExpress.XtraLayout
{
    /// <summary>The items of a layout group.</summary>
    public class LayoutGroupItemCollection : IEnumerable<BaseLayoutItem>
    {
        private readonly LayoutGroup group;

        public LayoutGroupItemCollection(LayoutGroup group)
        {
            this.group = group;
        }

        public int Count => group.ItemList.Count;

        public BaseLayoutItem this[int index] => group.ItemList[index];

        public int IndexOf(BaseLayoutItem item)
        {
            return group.ItemList.IndexOf(item);
        }

        public void Add(BaseLayoutItem item)
        {
            group.Add(item);
        }

        public void AddRange(BaseLayoutItem[] items)
        {
            foreach (var item in items) group.Add(item);
        }

        public void Remove(BaseLayoutItem item)
        {
            group.Remove(item);
        }

        public IEnumerator<BaseLayoutItem> GetEnumerator()
        {
            return group.ItemList.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        /// <summary>Removes every item of the group.</summary>
        public void Clear()
        {
            foreach (var item in this.ToList()) Remove(item);
        }
    }
}
