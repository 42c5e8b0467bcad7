/*
 * Extends the shared game record with minSeats, maxSeats and two flags, tournament and windfall,
 * and adds no behavior.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TAbstractClubGame : TAbstractGame
    {
        public int maxSeats;
        public int minSeats;
        public bool tournament;
        public bool windfall;
    }
}
