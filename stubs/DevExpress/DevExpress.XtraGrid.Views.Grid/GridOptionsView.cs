// Stand-in for the DevExpress type DevExpress.XtraGrid.Views.Grid.GridOptionsView (not served here), written from the callers in this tree: called members only.
using DevExpress.Utils;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid.Views.Grid
{
    /// <summary>What parts a grid view shows.</summary>
    public class GridOptionsView
    {
        public bool ShowGroupPanel { get; set; } = true;

        public bool ShowIndicator { get; set; } = true;

        public ShowFilterPanelMode ShowFilterPanelMode { get; set; }

        public bool ShowColumnHeaders { get; set; } = true;

        public bool ShowGroupExpandCollapseButtons { get; set; } = true;

        public bool ShowDetailButtons { get; set; } = true;

        public bool RowAutoHeight { get; set; }

        public DefaultBoolean ShowVerticalLines { get; set; }

        public DefaultBoolean ShowHorizontalLines { get; set; }

        public DefaultBoolean ShowPreviewRowLines { get; set; }

        public bool ShowFooter { get; set; }

        public bool ShowPreview { get; set; }

        public ShowButtonModeEnum ShowButtonMode { get; set; }

        public bool ShowAutoFilterRow { get; set; }

        public bool AutoCalcPreviewLineCount { get; set; }

        public bool AllowCellMerge { get; set; }
    }
}
