/*
 * Tournament money adjustment that adds a face, a player and a type id to TBaseAdjustment.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TTournamentMoneyAdjustment : TBaseAdjustment
    {
        public string face;
        public TPlayer player;
        public TGuid type;
    }
}
