/*
 * Player attribute criteria: a string filter and a guid filter for favorite local and remote
 * games, plus an array of per-attribute guid filters.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TPlayerAttributesFilter : TBaseTransportObject
    {
        public TStringFilter favoriteGameLocal;
        public TGuidFilter favoriteGameRemote;
        public TPlayerGuidAttributeFilter[] guidAttributes;

    }
}
