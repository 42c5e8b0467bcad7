// Stand-in for the DevExpress type DevExpress.XtraGrid.Views.Card.ViewInfo.CardFieldInfo (not served here), written from the callers in this tree: called members only.

namespace DevExpress.XtraGrid.Views.Card.ViewInfo
{
    public class CardFieldInfo
    {
    }
}
