using System;
using System.Linq;
using Com.Torsatra.ServiceManager.BaseUI;

namespace Com.Torsatra.ServiceManager.Reports.Registrators
{
    /// <summary>
    /// Shows a property where the first feature key is present (FirstAndSomeOrSeparated) or
    /// hidden (NotFirstAndSomeOrSeparated), and any one of the other keys is present.
    /// </summary>
    public class FeaturesExpressionAttribute : Attribute, IFeatureAttribute
    {
        public FeaturesExpressionAttribute(FeatureExpression expression, params object[] featureKeys)
        {
            var invalidKeys = featureKeys.Where(key => !(key is Enum)).ToArray();
            if (invalidKeys.Length > 0)
            {
                IsInvalid = true;
                InvalidMessage = "Feature keys must be enum values: " + string.Join(", ", invalidKeys);
                return;
            }

            var keys = featureKeys.Cast<Enum>().ToArray();
            var first = expression == FeatureExpression.NotFirstAndSomeOrSeparated ? new FeatureNot(keys[0]) : new Feature(keys[0]);
            FeaturesSet = new FeaturesSet(FeatureOperator.And, new[] { first }, new[] { FeaturesSet.Or(keys.Skip(1).ToArray()) });
        }

        public FeaturesSet FeaturesSet { get; }

        public bool IsInvalid { get; }

        public string InvalidMessage { get; }
    }
}
