/*
 * Tells the filter grid which column types need a typed editor, which input mask to apply, and how
 * to turn an entered value into the column type. The methods cover money, currency money, numeric
 * link values, amounts and integer ranges. For any other type they return false, return null, or
 * throw, respectively.
 */
using System;
using System.Globalization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Base
{
    public class FilterControlEditorAdapter : IFilterControlEditorAdapter
    {
        public bool IsEditorRequiredForType(Type columnType)
        {
            return typeof(IMoney).IsAssignableFrom(columnType) || typeof(NumericLinkValue).IsAssignableFrom(columnType)
                                                               || typeof(RsAmount).IsAssignableFrom(columnType) ||
                                                               typeof(BLIntRange).IsAssignableFrom(columnType);
        }

        public ValidityData GetValidityData(Type columnType)
        {
            // Checks run in order and the first match wins. Money, CurrencyMoney and RsAmount
            // share the simple currency mask.
            if (typeof(Money).IsAssignableFrom(columnType))
                return LocalValidityMasks.SimpleCurrencyMask;
            if (typeof(CurrencyMoney).IsAssignableFrom(columnType))
                return LocalValidityMasks.SimpleCurrencyMask;
            if (typeof(NumericLinkValue).IsAssignableFrom(columnType))
                return LocalValidityMasks.Integer9;
            if (typeof(RsAmount).IsAssignableFrom(columnType))
                return LocalValidityMasks.SimpleCurrencyMask;
            if (typeof(BLIntRange).IsAssignableFrom(columnType))
                return LocalValidityMasks.IntegerRange5;
            
            return null;
        }

        public object ParseValue(object value, Type columnType)
        {
            // Money must match exactly; the other checks also accept subclasses.
            if (typeof (Money) == columnType)
                return Money.ParseAnyWallet(value); 
            if (typeof (CurrencyMoney).IsAssignableFrom(columnType))
                return CurrencyMoney.ParseAnyCurrency(value);
            // Converted with the invariant culture, so the string "12" becomes a NumericLinkValue
            // of 12.
            if (typeof(NumericLinkValue).IsAssignableFrom(columnType))
                return new NumericLinkValue(Convert.ToInt32(value, CultureInfo.InvariantCulture), false); 
            // The value must be a string here and for BLIntRange; any other object makes the cast
            // throw.
            if (typeof(RsAmount).IsAssignableFrom(columnType))
                return new RsAmount(NumericUtils.ParseDecimal((string)value), string.Empty);
            if (typeof(BLIntRange).IsAssignableFrom(columnType))
                return BLIntRange.Parse((string)value);

            // Raised for any column type not matched above.
            throw new LogicException("Unsupported Column type : " + value.GetType());
        }
    }
}
