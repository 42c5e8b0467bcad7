// Stand-in for the DevExpress type DevExpress.XtraRichEdit.API.Native.ListLevel (not served here), written from the callers in this tree: called members only.

namespace DevExpress.XtraRichEdit.API.Native
{
    /// <summary>A level of a numbering list.</summary>
    public class ListLevel
    {
        public bool BulletLevel { get; set; }
    }
}
