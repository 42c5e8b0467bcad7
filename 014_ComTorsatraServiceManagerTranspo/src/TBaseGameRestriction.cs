/*
 * Fields shared by game restrictions: type, period type and reference ids, and a setOnDate that
 * can be null.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TBaseGameRestriction : TIdentifiableTransportObject
    {
        public TGuid periodType;
        public TGuid referenceId;
        public System.DateTime? setOnDate;
        public TGuid type;
    }
}
