// Stand-in for the DevExpress type DevExpress.XtraGrid.Views.Card.CardCaptionCustomDrawEventArgs (not served here), written from the callers in this tree: called members only.
using System;

namespace DevExpress.XtraGrid.Views.Card
{
    public class CardCaptionCustomDrawEventArgs : EventArgs
    {
    }
}
