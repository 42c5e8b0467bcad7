// Stand-in for the DevExpress type DevExpress.XtraEditors.Mask.MaskSettings<T> (not served here), written from the callers in this tree: called members only.

namespace DevExpress.XtraEditors.Mask
{
    /// <summary>The kinds of mask settings.</summary>
    public static class MaskSettings<T>
    {
        /// <summary>Settings of a numeric mask.</summary>
        public class Numeric
        {
            public bool AutoHideDecimalSeparator { get; set; }
        }
    }
}
