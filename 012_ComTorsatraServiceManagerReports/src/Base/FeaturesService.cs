/*
 * Holds one server, so callers can check features without passing it each time. Each call builds a
 * Feature from the key and asks the shared FeatureManager, with an optional face.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Base
{
    public class FeaturesService
    {
        readonly IServer server;

        public FeaturesService(IServer server)
        {
            this.server = server;
        }

        public bool HasFeature(Registrators.FeatureKeys featureKeys, string face = null)
        {
            return FeatureManager.Instance.HasFeature(new Feature(featureKeys), this.server, face);
        }
    }
}
