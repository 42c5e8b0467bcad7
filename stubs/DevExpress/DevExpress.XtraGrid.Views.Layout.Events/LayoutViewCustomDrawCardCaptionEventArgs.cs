// Stand-in for the DevExpress type DevExpress.XtraGrid.Views.Layout.Events.LayoutViewCustomDrawCardCaptionEventArgs (not served here), written from the callers in this tree: called members only.
using System;
using DevExpress.XtraGrid.Views.Layout.ViewInfo;

namespace DevExpress.XtraGrid.Views.Layout.Events
{
    /// <summary>A card's caption about to be drawn.</summary>
    public class LayoutViewCustomDrawCardCaptionEventArgs : EventArgs
    {
        public LayoutViewCustomDrawCardCaptionEventArgs(int rowHandle, LayoutViewCardCaptionInfo info)
        {
            RowHandle = rowHandle;
            Info = info;
        }

        public int RowHandle { get; }

        public string CardCaption { get; set; }

        public LayoutViewCardCaptionInfo Info { get; }
    }
}
