 
/*
 * Paged campaign filter by campaign type and webmaster ids, start date range, count ranges for
 * referred players and webmasters, and a revenue range for each.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TCampaignFilter : TBaseFilter
    {
        public TGuid[] campaignType;
        public TLongRange referredPlayers;
        public TLongRange referredWebmasters;
        public TDecimalRange revenuePlayers;
        public TDecimalRange revenueWebmasters;
        public TDateRange startDate;
        public TGuid[] webmasterId;
    }
}
