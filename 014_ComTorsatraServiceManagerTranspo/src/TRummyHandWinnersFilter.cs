/*
 * Id list filter narrowed further by game session and table ids.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TRummyHandWinnersFilter : TIdListFilter
    {
        public TGuid gameSessionId;
        public TGuid tableId;
    }
}
