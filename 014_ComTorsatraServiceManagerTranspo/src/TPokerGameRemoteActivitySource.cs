/*
 * Club game activity source with an added boost flag.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TPokerGameRemoteActivitySource : TClubGameRemoteActivitySource
    {
        public bool boost;
    }
}
