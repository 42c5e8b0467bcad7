// Stand-in for the DevExpress type DevExpress.XtraEditors.TileControlHitTest (not served here), written from the callers in this tree: called members only.
namespace DevExpress.XtraEditors
{
    /// <summary>The part of a tile at a point.</summary>
    public enum TileControlHitTest
    {
        None,
        Item,
        ItemContent,
        Group
    }
}
