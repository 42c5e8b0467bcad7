using System;
using System.Linq;

namespace Com.Torsatra.ServiceManager.BaseUI
{
    /// <summary>
    /// Shows a property only where the server has the features: [Feature(key, ...)] joins the keys
    /// with And, [Feature(FeatureOperator.Or, key, ...)] with the given operator, and
    /// [FeatureNot(key)] requires the feature to be hidden. Attribute arguments can't be typed as
    /// Enum, so the keys come as objects; a key that is not an enum value makes the attribute
    /// invalid, with the message the callers show.
    /// </summary>
    public class FeatureAttribute : Attribute, IFeatureAttribute
    {
        public FeatureAttribute(params object[] featureKeys)
            : this(FeatureOperator.And, featureKeys)
        {
        }

        public FeatureAttribute(FeatureOperator logicalOperator, params object[] featureKeys)
            : this(logicalOperator, true, featureKeys)
        {
        }

        protected FeatureAttribute(FeatureOperator logicalOperator, bool visibility, object[] featureKeys)
        {
            // A key list given as one array, e.g. new[] { key1, key2 }, arrives as a single argument.
            var keys = featureKeys.SelectMany(key => key is Array array ? array.Cast<object>() : new[] { key }).ToArray();
            var invalidKeys = keys.Where(key => !(key is Enum)).ToArray();
            if (invalidKeys.Length > 0)
            {
                IsInvalid = true;
                InvalidMessage = "Feature keys must be enum values: " + string.Join(", ", invalidKeys);
                return;
            }

            var features = keys.Cast<Enum>().Select(key => visibility ? new Feature(key) : new FeatureNot(key)).ToArray();
            FeaturesSet = new FeaturesSet(logicalOperator, features);
        }

        public FeaturesSet FeaturesSet { get; }

        public bool IsInvalid { get; }

        public string InvalidMessage { get; }
    }

    public sealed class FeatureNotAttribute : FeatureAttribute
    {
        public FeatureNotAttribute(params object[] featureKeys)
            : base(FeatureOperator.And, false, featureKeys)
        {
        }
    }
}
