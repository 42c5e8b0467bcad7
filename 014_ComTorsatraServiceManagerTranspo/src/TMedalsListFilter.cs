/*
 * Medal filter by name, ids, types and weight range; status is bool?, so null is distinct from
 * true and false.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TMedalsListFilter : TBaseFilter
    {
        public string medalName;
        public TGuid[] medalsId;
        public bool? status;
        public TGuid[] types;
        public TIntRange weight;
    }
}
