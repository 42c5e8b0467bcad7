/*
 * Game record with no members beyond those inherited from TAbstractGame.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TCasinoGame : TAbstractGame
    {

    }
}
