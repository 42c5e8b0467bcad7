/*
 * Holds one TGameClientAppearancesGamesList for banners and an array of them for tabs.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TGamesClientAppearanceGamesListConfig : TBaseTransportObject
    {
        public TGameClientAppearancesGamesList banners;
        public TGameClientAppearancesGamesList[] tabs;
    }
}
