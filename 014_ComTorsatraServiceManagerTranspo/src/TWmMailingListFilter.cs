/*
 * Narrows wallet-filtered mailing list entries by emalMask, letterTemplate, the haveOpennedAccount
 * date range, the refferedPlayers and refferedWebmasters ranges and a revenue range.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TWmMailingListFilter : TWalletsFilter
    {
        public string emalMask;
        public TDateRange haveOpennedAccount;
        public TGuid letterTemplate;
        public TLongRange refferedPlayers;
        public TLongRange refferedWebmasters;
        public TDecimalRange revenue;
    }
}
