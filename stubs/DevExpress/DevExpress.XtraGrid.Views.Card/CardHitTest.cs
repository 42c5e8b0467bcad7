// Stand-in for the DevExpress type DevExpress.XtraGrid.Views.Card.CardHitTest (not served here), written from the callers in this tree: called members only.

namespace DevExpress.XtraGrid.Views.Card
{
    public enum CardHitTest
    {
        None,
        Card,
        CardCaption,
        FieldCaption,
        FieldValue
    }
}
