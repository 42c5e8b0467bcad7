// Stand-in for the DevExpress type DevExpress.Utils.HyperlinkClickEventArgs (not served here), written from the callers in this tree: called members only.
using System;

namespace DevExpress.Utils
{
    /// <summary>A click on a link of a label's text; <see cref="Link"/> is its href.</summary>
    public class HyperlinkClickEventArgs : EventArgs
    {
        public string Link { get; set; }

        public string Text { get; set; }
    }
}
