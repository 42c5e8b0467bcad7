// Stand-in for the DevExpress type DevExpress.XtraGrid.Views.Card.CardView (not served here), written from the callers in this tree: called members only.
using System.Drawing;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid.Views.Card
{
    /// <summary>A view showing each row as a card; here the cards are the grid's rows.</summary>
    public class CardView : ColumnView
    {
        public CardViewAppearances Appearance { get; } = new CardViewAppearances();

        public BorderStyles BorderStyle { get; set; }

        public BorderStyles CardScrollButtonBorderStyle { get; set; }

        public ScrollVisibility VertScrollVisibility { get; set; }

        public int CardWidth { get; set; }

        public event CardCaptionCustomDrawEventHandler CustomDrawCardCaption;

        public event RowCellCustomDrawEventHandler CustomDrawCardFieldValue;

        public event RowCellCustomDrawEventHandler CustomDrawCardFieldCaption;

        public event FieldHeightEventHandler CalcFieldHeight;

        /// <summary>The card and field under <paramref name="point"/> of the grid.</summary>
        public CardHitInfo CalcHitInfo(Point point)
        {
            var info = new CardHitInfo();
            var hit = GridControl?.HitTest(point.X, point.Y);
            if (hit == null || hit.RowIndex < 0) return info;
            info.RowHandle = hit.RowIndex;
            info.Column = hit.ColumnIndex >= 0 ? GridControl.Columns[hit.ColumnIndex].Tag as Columns.GridColumn : null;
            info.HitTest = info.Column != null ? CardHitTest.FieldValue : CardHitTest.Card;
            return info;
        }
    }
}
