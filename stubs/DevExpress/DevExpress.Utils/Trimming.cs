// Stand-in for the DevExpress type DevExpress.Utils.Trimming (not served here), written from the callers in this tree: called members only.
namespace DevExpress.Utils
{
    /// <summary>How text too long for its place is cut.</summary>
    public enum Trimming
    {
        Default,
        None,
        Character,
        Word,
        EllipsisCharacter,
        EllipsisWord,
        EllipsisPath
    }
}
