// Stand-in for the DevExpress type DevExpress.XtraTreeList.TreeListOptionsView (not served here), written from the callers in this tree: called members only.

namespace DevExpress.XtraTreeList
{
    /// <summary>What a tree list shows.</summary>
    public class TreeListOptionsView
    {
        public bool ShowCheckBoxes { get; set; }

        public bool ShowColumns { get; set; } = true;

        public bool ShowIndicator { get; set; } = true;

        public bool ShowHorzLines { get; set; } = true;

        public bool ShowVertLines { get; set; } = true;

        public bool ShowRoot { get; set; } = true;

        public bool ShowPreview { get; set; }

        public bool AutoCalcPreviewLineCount { get; set; }

        public DrawFocusRectStyle FocusRectStyle { get; set; }

        public LineStyle TreeLineStyle { get; set; }

        public bool ExpandButtonCentered { get; set; } = true;

        public bool ShowButtons { get; set; } = true;

        public bool ShowIndentAsRowStyle { get; set; }

        public bool ShowRowFooterSummary { get; set; }
    }
}
