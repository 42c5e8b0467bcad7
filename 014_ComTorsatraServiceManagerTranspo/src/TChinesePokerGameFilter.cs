/*
 * Filters Chinese poker games by name, game types, seats and a TDecimal point-score range.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TChinesePokerGameFilter: TAbstractGameGroupFilter
    {
        public TGuid[] gameTypes;
        public string name;
        public TDecimal pointScoreFrom;
        public TDecimal pointScoreTo;
        public TGuid[] seats;
    }
}
