/*
 * Paged filter whose added criterion is an array of ids; several report filters derive from it.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TIdListFilter : TBaseFilter
    {
        public TGuid[] idList;
    }
}
