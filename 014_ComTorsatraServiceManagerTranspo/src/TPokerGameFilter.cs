/*
 * Filters poker games by name, game types, poker game types, seats and a stake range.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TPokerGameFilter: TAbstractGameGroupFilter
    {
        public TDecimal fromStake;
        public TGuid[] gameTypes;
        public string name;
        public TGuid[] pokerGameTypes;
        public TGuid[] seats;
        public TDecimal toStake;
    }
}
