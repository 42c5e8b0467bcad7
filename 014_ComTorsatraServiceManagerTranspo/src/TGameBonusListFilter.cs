/*
 * Operation-list filter for game bonuses by description, faces, bonus ids, a games filter string,
 * an initial amount range, login, short id, status ids and a range for the last status change.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TGameBonusListFilter : TOperationListFilter
    {
        public string description;
        public string[] faces;
        public TGuid[] gameBonusGuids;
        public string gamesFilter;
        public TDecimalRange initialAmount;
        public TPlayerLogin login;
        public TPlayerShortId shortId;
        public TDateRange statusLastChangeRange;
        public TGuid[] statuses;
    }
}
