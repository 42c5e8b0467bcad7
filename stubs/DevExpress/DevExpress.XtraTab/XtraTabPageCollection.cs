// Stand-in for the DevExpress type DevExpress.XtraTab.XtraTabPageCollection (not served here), written from the callers in this tree: called members only.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraTab
{
    /// <summary>The pages of a tab control.</summary>
    public class XtraTabPageCollection : IEnumerable<XtraTabPage>
    {
        private readonly TabControl.TabPageCollection pages;

        public XtraTabPageCollection(TabControl.TabPageCollection pages)
        {
            this.pages = pages;
        }

        public int Count => pages.Count;

        public XtraTabPage this[int index] => (XtraTabPage)pages[index];

        public void Add(XtraTabPage page)
        {
            pages.Add(page);
        }

        /// <summary>Adds a new page with the text.</summary>
        public XtraTabPage Add(string text)
        {
            var page = new XtraTabPage { Text = text };
            pages.Add(page);
            return page;
        }

        public void AddRange(XtraTabPage[] newPages)
        {
            pages.AddRange(newPages);
        }

        public void Remove(XtraTabPage page)
        {
            pages.Remove(page);
        }

        public void Clear()
        {
            pages.Clear();
        }

        /// <summary>Removes every page, disposing the pages when <paramref name="dispose"/> is true.</summary>
        public void Clear(bool dispose)
        {
            var removed = this.ToList();
            pages.Clear();
            if (dispose) removed.ForEach(page => page.Dispose());
        }

        public IEnumerator<XtraTabPage> GetEnumerator()
        {
            return pages.Cast<XtraTabPage>().GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public void Insert(int index, XtraTabPage page)
        {
            pages.Insert(index, page);
        }

        public int IndexOf(XtraTabPage page)
        {
            return pages.IndexOf(page);
        }
    }
}
