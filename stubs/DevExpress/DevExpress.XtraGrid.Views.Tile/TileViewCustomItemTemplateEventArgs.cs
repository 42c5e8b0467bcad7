// Stand-in for the DevExpress type DevExpress.XtraGrid.Views.Tile.TileViewCustomItemTemplateEventArgs (not served here), written from the callers in this tree: called members only.
using System;
using System.Collections.Generic;

namespace DevExpress.XtraGrid.Views.Tile
{
    /// <summary>Lets a row's tile take another template.</summary>
    public class TileViewCustomItemTemplateEventArgs : EventArgs
    {
        public TileViewCustomItemTemplateEventArgs(int rowHandle, IList<ItemTemplate> templates)
        {
            RowHandle = rowHandle;
            Templates = templates;
        }

        public int RowHandle { get; }

        public IList<ItemTemplate> Templates { get; }

        public ItemTemplate Template { get; set; }
    }
}
