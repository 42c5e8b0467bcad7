// Stand-in for the DevExpress type DevExpress.XtraEditors.Mask.MaskProperties (not served here), written from the callers in this tree: called members only.

namespace DevExpress.XtraEditors.Mask
{
    /// <summary>The input mask of a text editor.</summary>
    public class MaskProperties
    {
        public MaskType MaskType { get; set; }

        public string EditMask { get; set; } = string.Empty;

        public bool UseMaskAsDisplayFormat { get; set; }

        public AutoCompleteType AutoComplete { get; set; }

        public bool IgnoreMaskBlank { get; set; } = true;

        public bool BeepOnError { get; set; }

        public bool SaveLiteral { get; set; } = true;

        public bool ShowPlaceHolders { get; set; } = true;
    }
}
