namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.GridNavigators
{
    /// <summary>
    /// Icon of a tool item of a report; None shows no icon.
    /// </summary>
    public enum ReportIcon
    {
        None = -1,
        Actions,
        Refresh,
        IgnoreContext,
        KnowledgeBaseArticle,
        ExportToXls,
        Print,
        TreeActions,
        Server,
        SMClientReport,
        OpenCard,
        ViewMode_Normal,
        ViewMode_Card,
        TimelineChart
    }
}
