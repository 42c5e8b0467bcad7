// Stand-in for the DevExpress type DevExpress.XtraGrid.Views.Card.CardCaptionCustomDrawEventHandler (not served here), written from the callers in this tree: called members only.

namespace DevExpress.XtraGrid.Views.Card
{
    public delegate void CardCaptionCustomDrawEventHandler(object sender, CardCaptionCustomDrawEventArgs e);
}
