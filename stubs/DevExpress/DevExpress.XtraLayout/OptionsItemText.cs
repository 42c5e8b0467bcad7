// Stand-in for the DevExpress type DevExpress.XtraLayout.OptionsItemText (not served here), written from the callers in this tree: called members only.

namespace DevExpress.XtraLayout
{
    /// <summary>How item captions are placed.</summary>
    public class OptionsItemText
    {
        public int TextToControlDistance { get; set; } = 5;

        public FieldTextAlignMode AlignMode { get; set; }

        public TextAlignMode TextAlignMode { get; set; }
    }
}
