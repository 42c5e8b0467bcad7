/*
 * Selects rake structures by name and a nullable active flag.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TRakeStructureFilter : TBaseFilter
    {
        public bool? active;
        public string name;
    }
}
