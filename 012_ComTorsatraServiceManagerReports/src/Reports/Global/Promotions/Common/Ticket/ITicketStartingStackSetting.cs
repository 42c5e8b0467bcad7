using Com.Torsatra.ServiceManager.Reports.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.Ticket
{
    /// <summary>
    /// Ticket Starting Stack Setting view.
    /// </summary>
    internal interface ITicketStartingStackSetting
    {
        /// <summary>
        /// A flag, not a rate value, despite the name.
        /// </summary>
        bool LbpRate { get; set; }
        /// <summary>
        /// Nullable, so no starting stack may be set.
        /// </summary>
        decimal? StartingStack { get; set; }
    }
}
