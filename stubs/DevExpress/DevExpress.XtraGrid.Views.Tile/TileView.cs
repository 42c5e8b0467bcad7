// Stand-in for the DevExpress type DevExpress.XtraGrid.Views.Tile.TileView (not served here), written from the callers in this tree: called members only.
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.TableLayout;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Tile.ViewInfo;

namespace DevExpress.XtraGrid.Views.Tile
{
    /// <summary>A view showing each row as a tile; here the grid shows a tile per row with the tile columns' values,
    /// rows hidden by <see cref="CustomRowFilter"/> left out.</summary>
    public class TileView : ColumnView
    {
        public TileViewAppearances Appearance { get; } = new TileViewAppearances();

        public TileViewOptionsTiles OptionsTiles { get; } = new TileViewOptionsTiles();

        public TileViewOptionsDragDrop OptionsDragDrop { get; } = new TileViewOptionsDragDrop();

        public ContextItemCollection ContextButtons { get; } = new ContextItemCollection();

        /// <summary>The elements of the default tile.</summary>
        public List<TileViewItemElement> TileTemplate { get; } = new List<TileViewItemElement>();

        public List<ItemTemplate> Templates { get; } = new List<ItemTemplate>();

        public List<TableColumnDefinition> TileColumns { get; } = new List<TableColumnDefinition>();

        public event TileViewItemClickEventHandler ItemClick;

        public event ContextItemClickEventHandler ContextButtonClick;

        public event TileViewCustomItemTemplateEventHandler CustomItemTemplate;

        public event RowFilterEventHandler CustomRowFilter;

        /// <summary>Reloads the rows and hides those <see cref="CustomRowFilter"/> rejects.</summary>
        public new void RefreshData()
        {
            base.RefreshData();
            if (GridControl == null || CustomRowFilter == null) return;
            GridControl.CurrentCell = null;
            foreach (DataGridViewRow row in GridControl.Rows)
            {
                var e = new RowFilterEventArgs(row.Index);
                CustomRowFilter(this, e);
                if (e.Handled) row.Visible = e.Visible;
            }
        }

        /// <summary>The template of a row's tile: the one <see cref="CustomItemTemplate"/> chooses, else none (the default tile).</summary>
        public ItemTemplate GetItemTemplate(int rowHandle)
        {
            var e = new TileViewCustomItemTemplateEventArgs(rowHandle, Templates);
            CustomItemTemplate?.Invoke(this, e);
            return e.Template;
        }

        /// <summary>What lies at a point: the tile (row) and its elements.</summary>
        public TileViewHitInfo CalcHitInfo(Point point)
        {
            var info = new TileViewHitInfo { HitPoint = point };
            if (GridControl == null) return info;
            var hit = GridControl.HitTest(point.X, point.Y);
            if (hit.RowIndex < 0) return info;
            info.RowHandle = hit.RowIndex;
            info.ItemInfo = new TileViewItemInfo();
            var bounds = GridControl.GetRowDisplayRectangle(hit.RowIndex, false);
            foreach (var element in GetItemTemplate(hit.RowIndex)?.Elements ?? TileTemplate)
                info.ItemInfo.Elements.Add(new TileItemElementViewInfo { Element = element, TextBounds = bounds });
            return info;
        }

        internal void RaiseItemClick(int rowHandle)
        {
            ItemClick?.Invoke(this, new TileViewItemClickEventArgs(new TileViewItem(rowHandle)));
        }

    }
}
