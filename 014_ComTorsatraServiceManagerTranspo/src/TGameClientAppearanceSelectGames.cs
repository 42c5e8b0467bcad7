/*
 * Wraps an array of named game selection groups.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TGameClientAppearanceSelectGames : TBaseTransportObject
    {
        public TGameClientAppearanceSelectGame[] groups;
    }
}
