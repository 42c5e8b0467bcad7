// Stand-in for the DevExpress type DevExpress.XtraGrid.Views.Layout.LayoutView (not served here), written from the callers in this tree: called members only.
using System.Drawing;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Layout.Events;
using DevExpress.XtraGrid.Views.Layout.ViewInfo;

namespace DevExpress.XtraGrid.Views.Layout
{
    /// <summary>A view showing each row as a card laid out by <see cref="TemplateCard"/>; here the cards are the grid's rows.</summary>
    public class LayoutView : ColumnView
    {
        public LayoutViewCard TemplateCard { get; set; }

        public new LayoutViewColumnCollection Columns => new LayoutViewColumnCollection(base.Columns);

        public LayoutViewAppearances Appearance { get; } = new LayoutViewAppearances();

        public BorderStyles BorderStyle { get; set; }

        public Size CardMinSize { get; set; }

        public int CardHorzInterval { get; set; }

        public int CardVertInterval { get; set; }

        public string FieldCaptionFormat { get; set; } = "{0}:";

        public LayoutViewOptionsItemText OptionsItemText { get; } = new LayoutViewOptionsItemText();

        public LayoutViewOptionsCustomization OptionsCustomization { get; } = new LayoutViewOptionsCustomization();

        public LayoutViewOptionsView OptionsView { get; } = new LayoutViewOptionsView();

        public LayoutViewOptionsHeaderPanel OptionsHeaderPanel { get; } = new LayoutViewOptionsHeaderPanel();

        public event LayoutViewCustomDrawCardCaptionEventHandler CustomDrawCardCaption;

        public event RowCellCustomDrawEventHandler CustomDrawCardFieldValue;

        protected internal override GridColumn CreateColumn()
        {
            var column = new LayoutViewColumn();
            TemplateCard?.Add(column.LayoutViewField);
            return column;
        }

        /// <summary>The card and field under <paramref name="point"/> of the grid.</summary>
        public LayoutViewHitInfo CalcHitInfo(Point point)
        {
            var info = new LayoutViewHitInfo();
            var hit = GridControl?.HitTest(point.X, point.Y);
            if (hit == null || hit.RowIndex < 0) return info;
            info.RowHandle = hit.RowIndex;
            info.Column = hit.ColumnIndex >= 0 ? GridControl.Columns[hit.ColumnIndex].Tag as GridColumn : null;
            info.HitTest = info.Column != null ? LayoutViewHitTest.FieldValue : LayoutViewHitTest.Card;
            return info;
        }
    }
}
