/*
 * Subtype of TAbstractGame that adds a casino flag.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TRemoteGame : TAbstractGame
    {
        public bool casino;
    }
}
