/*
 * Club game with no members beyond those of TAbstractClubGame.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TOFCPokerGame : TAbstractClubGame
    {

    }
}
