/*
 * Identifiable list of game ids with localized names; TSetGameClientAppearanceGamesListConfig uses
 * it for both tabs and banners.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TSetGameClientAppearanceGamesList: TIdentifiableTransportObject
    {
        public TGameClientAppearanceGameId[] games;
        public TLocalizedString[] names;
    }
}
