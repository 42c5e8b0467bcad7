/*
 * Wraps an array of TGameClientAppearanceGameId values and carries no other data.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TGetGameClientAppearanceGame : TBaseTransportObject
    {
        public TGameClientAppearanceGameId[] ids;
    }
}
