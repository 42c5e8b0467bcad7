// Stand-in for the DevExpress type DevExpress.XtraRichEdit.API.Native.HyperlinkCollection (not served here), written from the callers in this tree: called members only.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace DevExpress.XtraRichEdit.API.Native
{
    /// <summary>The hyperlinks of a document.</summary>
    public class HyperlinkCollection : Collection<Hyperlink>
    {
        /// <summary>The hyperlinks lying within <paramref name="range"/>.</summary>
        public IReadOnlyList<Hyperlink> Get(DocumentRange range)
        {
            return this.Where(link => range.Contains(link.Range.Start) && range.Contains(link.Range.End)).ToList();
        }

        public Hyperlink Create(DocumentRange range)
        {
            var link = new Hyperlink { Range = range };
            Add(link);
            return link;
        }

        public void Remove(Hyperlink link, bool keepText)
        {
            Remove(link);
        }
    }
}
