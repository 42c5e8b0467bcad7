/*
 * Records which feature keys are configured on each server. It answers whether a feature, or a
 * nested feature set, should be shown for given servers and an optional face. AddFeature fills the
 * per-server table. HasFeature checks one feature against that table and the server's admin login.
 * HasFeatures evaluates And/Or sets recursively on top of HasFeature. Reset drops a server's table
 * so it can be filled again. The single-server overloads wrap the server in a list, which is empty
 * for null. The singleton is created lazily without locking.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.General;
using BaseFeature = Com.Torsatra.ServiceManager.BaseUI.Feature;
using BaseFeaturesSet = Com.Torsatra.ServiceManager.BaseUI.FeaturesSet;
using FeatureOperator = Com.Torsatra.ServiceManager.BaseUI.FeatureOperator;

namespace Com.Torsatra.ServiceManager.ReportsBase
{
    public class FeatureManager
    {
        /// <summary>
        /// A feature key whose text equals this, ignoring case, counts as enabled for any server
        /// list, even an empty one.
        /// </summary>
        private const string GENERAL_FEATURE_KEY = "GENERAL";
        private static FeatureManager instance;
        public static FeatureManager Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new FeatureManager();
                }
                return instance;
            }
        }

        /// <summary>
        /// The outer key is the server and the inner key the feature enum value. The inner table is
        /// created on the first AddFeature for that server.
        /// </summary>
        private readonly IDictionary<IServer, IDictionary<Enum, BLFeatureConfigItem>> serversFeaturesDictionary;

        private FeatureManager()
        {
            serversFeaturesDictionary = new Dictionary<IServer, IDictionary<Enum,
                BLFeatureConfigItem>>();
        }

        public void AddFeature(Enum featureKey, BLFeatureConfigItem featureConfigItem, IServer server)
        {
            IDictionary<Enum, BLFeatureConfigItem> serverFeatures;
            if (serversFeaturesDictionary.ContainsKey(server))
            {
                serverFeatures = serversFeaturesDictionary[server];
            }
            else
            {
                serverFeatures = new Dictionary<Enum, BLFeatureConfigItem>();
                serversFeaturesDictionary.Add(server, serverFeatures);
            }
            // Duplicates are rejected per server; the same key may still be added for different
            // servers.
            if (serverFeatures.ContainsKey(featureKey))
            {
                throw new TorsatraException($"Feature {featureConfigItem.Name} already added");
            }
            serverFeatures.Add(featureKey, featureConfigItem);
        }

        private BLAdminLogin GetAdmin(IServer server)
        {
            // The cast throws InvalidCastException for an IServer that is not a ServerConnect.
            return ((ServerConnect)server).Admin;
        }

        /// <summary>
        /// The result is whether the feature's Visibility equals the computed enabled state, so a
        /// feature with Visibility false passes exactly when it is not enabled. A null feature
        /// always passes. The first server in iteration order that holds the key decides. Servers
        /// lacking the key are skipped, and if none holds it the state stays false.
        /// </summary>
        private bool HasFeature(BaseFeature feature, ICollection<IServer> servers,
                                string face = null)
        {
            if (feature == null)
            {
                return true;
            }
            bool isEnabled = false;
            var featureKey = feature.FeatureKey;
            if (string.Equals(featureKey.ToString(), GENERAL_FEATURE_KEY,
                              StringComparison.OrdinalIgnoreCase))
            {
                isEnabled = true;
            }
            else if (servers != null)
            {
                foreach (IServer server in servers)
                {
                    if (serversFeaturesDictionary.ContainsKey(server))
                    {
                        var serverFeatures = serversFeaturesDictionary[server];
                        if (serverFeatures.ContainsKey(featureKey))
                        {
                            string[] featureFaces = serverFeatures[featureKey].Faces;
                            // With no face list, the feature is on for every face and every admin.
                            if (featureFaces == null)
                            {
                                isEnabled = true;
                                break;
                            }
                            // If a requested face is absent from the feature's list, the loop ends
                            // with the feature disabled and no other server is consulted.
                            if (face != null && !featureFaces.Contains(face))
                            {
                                break;
                            }

                            BLAdminLogin admin = GetAdmin(server);
                            // An admin not restricted by faces gets the feature. A faces admin
                            // needs at least one face in common: admin faces {A,B} against feature
                            // faces {B,C} gives enabled.
                            isEnabled = !admin.IsFacesAdmin ||
                                admin.Faces.Any(f => featureFaces.Contains(f));
                            break;
                        }
                    }
                }
            }
            return feature.Visibility == isEnabled;
        }

        public bool HasFeature(BaseFeature feature, IServer server, string face = null)
        {
            // For a null server the list stays empty, so only the GENERAL key can come out
            // enabled.
            List<IServer> list = new List<IServer>();
            if (server != null)
            {
                list.Add(server);
            }

            return HasFeature(feature, list, face);
        }

        public bool HasFeatures(BaseFeaturesSet featuresSet, IServer server, string face = null)
        {
            IList<IServer> list = new List<IServer>();
            if (server != null)
            {
                list.Add(server);
            }
            return HasFeatures(featuresSet, list, face);
        }

        public bool HasFeatures(BaseFeaturesSet featuresSet, ICollection<IServer> servers,
                                string face = null)
        {
            // Null and empty sets pass without evaluating anything.
            if (featuresSet == null || featuresSet.IsEmpty)
            {
                return true;
            }

            var features = featuresSet.Features;
            var featureSets = featuresSet.FeatureSets;
            var operation = featuresSet.FeatureOperator;
            switch (operation)
            {
                // Every direct feature and every nested set must pass, and the first failure
                // returns false. For example, features X and Y with Y failing returns false
                // without looking at the nested sets.
                case FeatureOperator.And:
                    if (featuresSet.HasFeatures)
                    {
                        foreach (var feature in features)
                        {
                            if (!HasFeature(feature, servers, face))
                            {
                                return false;
                            }
                        }
                    }
                    if (featuresSet.HasFeatureSets)
                    {
                        foreach (var set in featureSets)
                        {
                            if (!HasFeatures(set, servers, face))
                            {
                                return false;
                            }
                        }
                    }
                    return true;
                // The first passing feature or nested set returns true; if nothing passes, the
                // result is false.
                case FeatureOperator.Or:
                    if (featuresSet.HasFeatures)
                    {
                        foreach (var feature in features)
                        {
                            if (HasFeature(feature, servers, face))
                            {
                                return true;
                            }
                        }
                    }
                    if (featuresSet.HasFeatureSets)
                    {
                        foreach (var set in featureSets)
                        {
                            if (HasFeatures(set, servers, face))
                            {
                                return true;
                            }
                        }
                    }
                    return false;
                // Any operator other than And and Or throws.
                default:
                    throw new TorsatraException("Unsupported feature operator: " + operation.ToString());
            }
        }

        public ICollection<Enum> GetServerFeatures(IServer server)
        {
            if (serversFeaturesDictionary.ContainsKey(server))
            {
                // Returns the inner dictionary's live Keys, so later AddFeature calls for that
                // server show through it. An unknown server gets a new empty list.
                return serversFeaturesDictionary[server].Keys;
            }
            return new List<Enum>();
        }

        public void Reset(IServer server)
        {
            if (serversFeaturesDictionary.ContainsKey(server))
            {
                // The next AddFeature for this server starts a fresh table.
                serversFeaturesDictionary.Remove(server);
            }
        }
    }
}
