// Stand-in for the DevExpress type DevExpress.Utils.GroupElementLocation (not served here), written from the callers in this tree: called members only.
namespace DevExpress.Utils
{
    /// <summary>Where an element of a group's caption stands.</summary>
    public enum GroupElementLocation
    {
        Default,
        BeforeText,
        AfterText
    }
}
