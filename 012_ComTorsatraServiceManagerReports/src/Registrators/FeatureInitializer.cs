using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Registrators
{
    /// <summary>
    /// Adds the server's features to the feature manager under their FeatureKeys; the names of the
    /// features this client has no key for are returned.
    /// </summary>
    public class FeatureInitializer : IFeaturesInitializer
    {
        public static FeatureInitializer Instance { get; } = new FeatureInitializer();

        private FeatureInitializer()
        {
        }

        public IList<string> InitFeatures(ICollection<BLFeatureConfigItem> features, IServer server)
        {
            var notInitializedFeatures = new List<string>();
            foreach (BLFeatureConfigItem feature in features)
            {
                if (Enum.IsDefined(typeof(FeatureKeys), feature.Name))
                {
                    FeatureManager.Instance.AddFeature((FeatureKeys)Enum.Parse(typeof(FeatureKeys), feature.Name), feature, server);
                }
                else
                {
                    notInitializedFeatures.Add(feature.Name);
                }
            }

            return notInitializedFeatures;
        }
    }
}
