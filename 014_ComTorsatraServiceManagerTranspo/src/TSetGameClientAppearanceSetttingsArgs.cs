/*
 * Wraps an array of TGameClientAppearance settings for one request.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TSetGameClientAppearanceSetttingsArgs : TBaseTransportObject
    {
        public TGameClientAppearance[] settings;
    }
}
