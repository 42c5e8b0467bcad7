/*
 * Converts a transport feature configuration into a list of items, each holding a feature name and
 * an optional array of faces.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.BizLogic {
    public class BLFeatureConfigItem {
        private readonly string[] faces;
        private readonly string name;

        public BLFeatureConfigItem(TransportLayer.TFeature feature) {
            // A null face list stays null. Otherwise ToArray gives the item its own array.
            faces = feature.faces != null ? feature.faces.ToArray() : null;
            name = feature.name;
        }

        /// <summary>
        /// Items built from a name alone have null Faces.
        /// </summary>
        public BLFeatureConfigItem(string name) {
            this.name = name;
        }

        public string[] Faces => faces;

        public string Name => name;
    }

    public class BLFeaturesConfig {
        private readonly ICollection<BLFeatureConfigItem> features;

        protected BLFeaturesConfig(TransportLayer.TFeaturesConfig featuresConfig, IServer server) {
            features = new List<BLFeatureConfigItem>();
            // Each transport feature becomes one item, in source order. A null features list makes
            // the foreach throw.
            foreach(TransportLayer.TFeature aFeature in featuresConfig.features)
                features.Add(new BLFeatureConfigItem(aFeature));
        }

        public ICollection<BLFeatureConfigItem> Features => features;
    }
}
