/*
 * Club game subtype that adds a boost flag and an integer poker game type.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TPokerGame : TAbstractClubGame
    {
        public bool boost;
        public int pokerGameType;
    }
}
