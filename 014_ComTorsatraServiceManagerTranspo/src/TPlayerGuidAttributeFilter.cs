/*
 * Include and exclude id lists, inherited from TGuidFilter, tied to one attribute type id.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TPlayerGuidAttributeFilter : TGuidFilter
    {
        public TGuid attributeType;

    }
}
