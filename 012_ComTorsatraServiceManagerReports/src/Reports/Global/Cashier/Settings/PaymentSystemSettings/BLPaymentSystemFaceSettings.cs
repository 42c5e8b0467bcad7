/*
 * Holds one face's deposit and cashout switches and named properties for a payment system. The
 * data is read from a transport object or deep-copied from another instance, and CreateTransport
 * writes it back. Properties are keyed by name, and the change and compare methods look them up by
 * that key.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.PaymentSystemSettings
{
    internal class BLPaymentSystemFaceSettings : ITransportable<TPaymentSystemFaceSettings>
    {
        public BLPaymentSystemFaceSettings(TPaymentSystemFaceSettings transport, IServer server)
        {
            Face = transport.face;
            IsDepositsEnabled = transport.depositsEnabled;
            IsCashoutsEnabled = transport.cashoutsEnabled;
            // ToDictionary throws if two transported properties share a name.
            Properties = transport.properties.Select(property => new PaymentSystemProperty(property, server)).ToDictionary(property => property.Name);
        }

        public BLPaymentSystemFaceSettings(BLPaymentSystemFaceSettings settings)
        {
            Face = settings.Face;
            IsDepositsEnabled = settings.IsDepositsEnabled;
            IsCashoutsEnabled = settings.IsCashoutsEnabled;
            // A new dictionary and new property objects are built, so setting values on the copy
            // leaves the source's property objects unchanged.
            Properties = new Dictionary<string, PaymentSystemProperty>();
            foreach (KeyValuePair<string, PaymentSystemProperty> item in settings.Properties)
            {
                Properties.Add(item.Key, new PaymentSystemProperty(item.Value));
            }
        }


        public string Face { get; }

        /// <summary>
        /// A null or empty face name marks the default face.
        /// </summary>
        public bool IsDefault => string.IsNullOrEmpty(Face);

        public bool IsDepositsEnabled { get; set; }

        public bool IsCashoutsEnabled { get; set; }

        public IDictionary<string, PaymentSystemProperty> Properties { get; }

        public void ChangePropertyValue(string propertyName, string propertyValue)
        {
            // An unknown name throws KeyNotFoundException, both here and in EqualsPropertyValue.
            Properties[propertyName].Value = propertyValue;
        }

        public bool EqualsPropertyValue(PaymentSystemProperty property)
        {
            return Properties[property.Name].Value == property.Value;
        }

        /// <summary>
        /// Properties are sent in dictionary enumeration order.
        /// </summary>
        public TPaymentSystemFaceSettings CreateTransport()
        {
            return new TPaymentSystemFaceSettings
            {
                face = TLConverter.PrepareString(Face),
                depositsEnabled = IsDepositsEnabled,
                cashoutsEnabled = IsCashoutsEnabled,
                properties = Properties.Select(item => item.Value.CreateTransport()).ToArray()
            };
        }
    }
}
