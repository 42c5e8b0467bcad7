/*
 * Base of the *Item classes here: a guid plus a name, with no validation.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TEntityItem
    {
        public TGuid guid;
        public string name;
    }
}
