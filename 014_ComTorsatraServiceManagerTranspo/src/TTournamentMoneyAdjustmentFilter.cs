/*
 * Player adjustment list filter that adds an array of type guids.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TTournamentMoneyAdjustmentFilter : TPlayerAdjustmentListFilter
    {
        public TGuid[] type;
    }
}
