/*
 * Filters rummy games by name, game types, seats and a stakeFrom to stakeTo range.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TRummyGameFilter: TAbstractGameGroupFilter
    {
        public TGuid[] gameTypes;
        public string name;
        public TGuid[] seats;
        public TDecimal stakeFrom;
        public TDecimal stakeTo;
    }
}
