// Stand-in for the DevExpress type DevExpress.Utils.TextOptions (not served here), written from the callers in this tree: called members only.

namespace DevExpress.Utils
{
    /// <summary>Text layout settings of an appearance.</summary>
    public class TextOptions
    {
        public WordWrap WordWrap { get; set; }

        public HorzAlignment HAlignment { get; set; }

        public VertAlignment VAlignment { get; set; }

        public Trimming Trimming { get; set; }
    }
}
