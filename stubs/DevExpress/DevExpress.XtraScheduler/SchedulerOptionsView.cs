// Stand-in for the DevExpress type DevExpress.XtraScheduler.SchedulerOptionsView (not served here), written from the callers in this tree: called members only.

namespace DevExpress.XtraScheduler
{
    /// <summary>What a scheduler shows.</summary>
    public class SchedulerOptionsView
    {
        public bool HideSelection { get; set; }

        public ToolTipVisibility ToolTipVisibility { get; set; }

        public NavigationButtonOptions NavigationButtons { get; } = new NavigationButtonOptions();
    }
}
