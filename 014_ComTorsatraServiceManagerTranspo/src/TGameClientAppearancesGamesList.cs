/*
 * Holds a set of appearance games together with their localized names.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TGameClientAppearancesGamesList : TIdentifiableTransportObject
    {
        public TGameClientAppearanceGame[] games;
        public TLocalizedString[] names;
    }
}
