/*
 * Narrows wallet-filtered prepaid card series by agent, creation date, series mask and status
 * groups.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TPrepaidCardsSeriesFilter : TWalletsFilter
    {
        public TGuid[] agentGuid;
        public TDateRange creationDate;
        public string seriesMask;
        public TGuid[] statusGroups;
    }
}
