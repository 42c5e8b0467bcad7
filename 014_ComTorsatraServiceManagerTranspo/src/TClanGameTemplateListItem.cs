/*
 * Shorter list row of a clan game template that keeps buy-in, game, limits, seats, stakes and
 * status, but carries only the names of the rake structure and rule.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TClanGameTemplateListItem : TIdentifiableTransportObject
    {
        public TBuyIn buyIn;
        public TGuid game;
        public TGuid[] limits;
        public string rakeStructureName;
        public int[] seats;
        public TStakes[] stakes;
        public TGuid status;
        public string uacRuleName;
    }
}
