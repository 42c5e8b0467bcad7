// Stand-in for the DevExpress type DevExpress.XtraGrid.Views.Card.CardCaptionCustomDrawEventArgs (not served here), written from the callers in this tree: called members only.
using System;

namespace DevExpress.XtraGrid.Views.Card
{
    /// <summary>A card's caption about to be drawn.</summary>
    public class CardCaptionCustomDrawEventArgs : EventArgs
    {
        public CardCaptionCustomDrawEventArgs(int rowHandle, string cardCaption)
        {
            RowHandle = rowHandle;
            CardCaption = cardCaption;
        }

        public int RowHandle { get; }

        public string CardCaption { get; set; }
    }
}
