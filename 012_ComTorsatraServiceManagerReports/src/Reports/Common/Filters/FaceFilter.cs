/*
 * Multi-selector of face names grouped by key, filled from the face configuration in the session
 * data cached for a server. Without a selector attribute it offers every configured group; with
 * one, it keeps only the faces for which the feature named by the attribute's key is enabled on
 * that server, and drops groups left empty. CopyTo and Create let clones carry the server and
 * configuration along.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Faces;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters {

    internal class FaceFilter : GroupedMultiSelector<string, string> {
        private IServer server;
        private BLFacesConfig faceConfig;

        /// <summary>
        /// Used only by Create; the clone's server and faceConfig are then filled in by CopyTo.
        /// </summary>
        private FaceFilter() {}

        public FaceFilter(IServer server): this( attribute: null, server: server ) {}

        /// <summary>
        /// The explicit cast throws if parameters.Attribute is of another type; a null attribute
        /// passes through and gives the unfiltered groups.
        /// </summary>
        public FaceFilter(SelectorParameters parameters): this( (FaceSelectorAttribute) parameters.Attribute, parameters.Server ) {
        }

        public FaceFilter( FaceSelectorAttribute attribute, IServer server ) {
            this.server = server;
            BLSessionData data = SessionDataCache.Instance[server];
            faceConfig = data.FaceConfig;
            Init(attribute);
        }

        private void Init( FaceSelectorAttribute attribute = null ) {
            IReadOnlyDictionary<string, IReadOnlyList<string>> facesDict = GetOrderedFacesDictionary(attribute);
            Init(facesDict, true);
        }

        private IReadOnlyDictionary<string, IReadOnlyList<string>> GetOrderedFacesDictionary( FaceSelectorAttribute attributeKey ) {
            IReadOnlyDictionary<string, IReadOnlyList<string>> orderedDictionary = faceConfig.GroupedFacesCollection;
            if (attributeKey == null) return orderedDictionary;
            
            Dictionary<string, IReadOnlyList<string>> dict = new Dictionary<string, IReadOnlyList<string>>();
            Feature feature = new Feature(attributeKey.Key);
            foreach (KeyValuePair<string, IReadOnlyList<string>> pair in orderedDictionary) {
                List<string> faces = pair.Value
                                    .Where(face => FeatureManager.Instance.HasFeature(feature, server, face))
                                    .ToList();
                // For example, a group with faces a and b where only b has the feature becomes a
                // group holding just b; a group with no matching face is left out.
                if (faces.Any()) dict.Add(pair.Key, faces);
            }

            return dict;
        }

        protected override void CopyTo( GroupedMultiSelector<string, string> selector ) {
            base.CopyTo(selector);
            FaceFilter filter = (FaceFilter) selector;
            filter.server = server;
            filter.faceConfig = faceConfig;
        }

        protected override GroupedMultiSelector<string, string> Create() {
            return new FaceFilter();
        }
    }
}
