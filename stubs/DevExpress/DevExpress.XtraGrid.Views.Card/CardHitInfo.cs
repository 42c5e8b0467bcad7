// Stand-in for the DevExpress type DevExpress.XtraGrid.Views.Card.CardHitInfo (not served here), written from the callers in this tree: called members only.
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.Card
{
    /// <summary>What lies under a point of a card view.</summary>
    public class CardHitInfo
    {
        public CardHitTest HitTest { get; set; }

        public int RowHandle { get; set; } = -1;

        public GridColumn Column { get; set; }

        public bool InCard => HitTest != CardHitTest.None;

        public bool InCardCaption => HitTest == CardHitTest.CardCaption;

        public bool InField => HitTest == CardHitTest.FieldCaption || HitTest == CardHitTest.FieldValue;
    }
}
