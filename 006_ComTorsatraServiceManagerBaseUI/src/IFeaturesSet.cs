/*
 * Describes feature conditions as trees. A Feature names an enum key and whether it must be
 * present or absent; FeatureNot is the absent form. A FeaturesSet joins its features and nested
 * sets with one operator, which defaults to And. The static And and Or helpers build these sets
 * from keys, features or other sets.
 */
using System;

namespace Com.Torsatra.ServiceManager.BaseUI
{
    public class Feature
    {
        public Feature(Enum featureKey) : this(featureKey, true)
        {
        }

        protected Feature(Enum featureKey, bool visibility)
        {
            FeatureKey = featureKey ?? throw new ArgumentNullException(nameof(featureKey));
            Visibility = visibility;
        }

        public Enum FeatureKey { get; }
        public bool Visibility { get; }

        public override string ToString()
        {
            if (!Visibility)
            {
                // An absent feature renders as "not" plus its key, for example "not Reports".
                return $"not {FeatureKey}";
            }

            return FeatureKey.ToString();
        }
    }

    public sealed class FeatureNot : Feature
    {
        public FeatureNot(Enum featureKey) : base(featureKey, false)
        {
        }
    }

    public class FeaturesSet
    {
        private readonly Feature[] features;
        private readonly FeaturesSet[] featureSets;
        private readonly FeatureOperator featureOperator;

        /// <summary>
        /// A null array leaves features null, and the set then reports IsEmpty.
        /// </summary>
        public FeaturesSet(params Feature[] features)
        {
            this.features = features;
            featureOperator = FeatureOperator.And;
        }

        public FeaturesSet(Enum featureKey)
        {
            features = new Feature[] { new Feature(featureKey) };
            featureOperator = FeatureOperator.And;
        }

        public FeaturesSet(FeatureOperator featureOperator, params Feature[] features)
        {
            this.features = features;
            this.featureOperator = featureOperator;
        }

        /// <summary>
        /// Private because the public And and Or overloads for sets are the way to nest.
        /// </summary>
        private FeaturesSet(FeatureOperator featureOperator, params FeaturesSet[] featureSets)
        {
            this.featureSets = featureSets;
            this.featureOperator = featureOperator;
        }

        /// <summary>
        /// Either array may be null. HasFeatures and HasFeatureSets treat null and empty alike.
        /// </summary>
        public FeaturesSet(FeatureOperator featureOperator, Feature[] features, FeaturesSet[] featureSets)
        {
            this.features = features;
            this.featureSets = featureSets;
            this.featureOperator = featureOperator;
        }

        public Feature[] Features => features;
        public bool HasFeatures => features != null && features.Length > 0;

        public FeaturesSet[] FeatureSets => featureSets;
        public bool HasFeatureSets => featureSets != null && featureSets.Length > 0;

        public FeatureOperator FeatureOperator => featureOperator;

        public bool IsEmpty => !HasFeatures && !HasFeatureSets;

        /// <summary>
        /// Builds a parallel array of one Feature per key. With visibility false each becomes a
        /// FeatureNot. A null key throws ArgumentNullException from the Feature constructor.
        /// </summary>
        private static Feature[] GetFeatures(bool visibility, params Enum[] keys)
        {
            Feature[] features = new Feature[keys.Length];

            if (visibility)
            {
                for (int i = 0; i < keys.Length; i++)
                {
                    features[i] = new Feature(keys[i]);
                }
            }
            else
            {
                for (int i = 0; i < keys.Length; i++)
                {
                    features[i] = new FeatureNot(keys[i]);
                }
            }

            return features;
        }

        /// <summary>
        /// And(A, B) gives a set with two required features joined by And, and no nested sets.
        /// </summary>
        public static FeaturesSet And(params Enum[] keys)
        {
            return And(GetFeatures(true, keys));
        }

        public static FeaturesSet And(params Feature[] features)
        {
            return new FeaturesSet(FeatureOperator.And, features);
        }

        public static FeaturesSet And(params FeaturesSet[] featureSets)
        {
            return new FeaturesSet(FeatureOperator.And, featureSets);
        }

        public static FeaturesSet Or(params Enum[] keys)
        {
            return Or(GetFeatures(true, keys));
        }
        public static FeaturesSet Or(params Feature[] features)
        {
            return new FeaturesSet(FeatureOperator.Or, features);
        }

        public static FeaturesSet Or(params FeaturesSet[] featureSets)
        {
            return new FeaturesSet(FeatureOperator.Or, featureSets);
        }
    }
}
