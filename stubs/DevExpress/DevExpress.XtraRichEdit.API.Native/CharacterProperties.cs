// Stand-in for the DevExpress type DevExpress.XtraRichEdit.API.Native.CharacterProperties (not served here), written from the callers in this tree: called members only.

namespace DevExpress.XtraRichEdit.API.Native
{
    /// <summary>Character formatting.</summary>
    public class CharacterProperties
    {
        public string FontName { get; set; }

        public float? FontSize { get; set; }

        public bool? Bold { get; set; }

        public bool? Italic { get; set; }

        public float? Spacing { get; set; }
    }
}
