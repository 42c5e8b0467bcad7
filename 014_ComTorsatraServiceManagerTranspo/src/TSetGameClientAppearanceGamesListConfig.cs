/*
 * Layout for one face: a single banners list and an array of tab lists, all of type
 * TSetGameClientAppearanceGamesList.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TSetGameClientAppearanceGamesListConfig : TBaseTransportObject
    {
        public TSetGameClientAppearanceGamesList banners;
        public string face;
        public TSetGameClientAppearanceGamesList[] tabs;
    }
}
