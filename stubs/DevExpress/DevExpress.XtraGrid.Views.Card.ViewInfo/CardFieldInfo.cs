// Stand-in for the DevExpress type DevExpress.XtraGrid.Views.Card.ViewInfo.CardFieldInfo (not served here), written from the callers in this tree: called members only.
using DevExpress.XtraEditors.ViewInfo;

namespace DevExpress.XtraGrid.Views.Card.ViewInfo
{
    /// <summary>The layout of a card's field: its editor's view info.</summary>
    public class CardFieldInfo
    {
        public BaseEditViewInfo EditViewInfo { get; set; }
    }
}
