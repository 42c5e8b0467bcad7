/*
 * Wraps one payment system property from the transport layer: its name, editable value and allowed
 * items, plus a value type resolved from a server GUID through
 * PaymentSystemPropertyTypesEnumConverter. The copy constructor lets a property be duplicated, and
 * CreateTransport sends back only the name and value.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.TransportLayer;
using static Com.Torsatra.ServiceManager.BizLogic.TLConverterBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.PaymentSystemSettings
{
    internal class PaymentSystemProperty
    {
        public PaymentSystemProperty(TPaymentSystemProperty property, IServer server)
        {
            Items = property.items;
            Name = property.name;
            Value = property.value;

            var constants = SessionDataCache.Instance[server].Constants;
            // The server gives the type as a GUID; the converter maps it to ComboBox, String or
            // MultilineString using the GUIDs from the session constants.
            ValueType = new PaymentSystemPropertyTypesEnumConverter(constants.PaymentSystemPropertyTypes).CreateEnum(TLConverterBase.GetBaseGUID(property.valueType));
        }

        public PaymentSystemProperty(PaymentSystemProperty paymentSystemProperty)
        {
            // The Items list reference is shared with the source, not duplicated.
            Items = paymentSystemProperty.Items;
            Name = paymentSystemProperty.Name;
            Value = paymentSystemProperty.Value;
            ValueType = paymentSystemProperty.ValueType;
        }

        public IReadOnlyList<string> Items { get; }
        public string Name { get; }
        public string Value { get; set; }
        public PaymentSystemPropertyType ValueType { get; }

        /// <summary>
        /// Items and ValueType are not sent back; the server receives only the name and the current
        /// value.
        /// </summary>
        public TPaymentSystemProperty CreateTransport() => new TPaymentSystemProperty
        {
            name = Name,
            value = Value
        };
    }

    public class PaymentSystemPropertyTypesEnumConverter : GuidEnumConverter<PaymentSystemPropertyType>
    {
        public PaymentSystemPropertyTypesEnumConverter(PaymentSystemPropertyTypeIds propertyType) 
            : base(new Dictionary<PaymentSystemPropertyType, BLBaseGUID>
            {
                [PaymentSystemPropertyType.ComboBox] = propertyType.ComboBox,
                [PaymentSystemPropertyType.String] = propertyType.String,
                [PaymentSystemPropertyType.MultilineString] = propertyType.MultilineString
            })
        {
        }
    }
}
