/*
 * Copies a transport wallet type into an immutable business object. Name, short name and protocol
 * name are taken as they are. The currency code and GUID go through their converters, and the
 * wallet attribute is derived from the whole transport record rather than from a single field.
 */
using System.Diagnostics.CodeAnalysis;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.Currencies;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common
{
    public class BLWalletType
    {
        public BLWalletType(TWalletType walletType)
        {
            Name = walletType.name;
            // A wallet type with no attribute set gets WalletAttribute.None from the converter.
            WalletAttribute = WalletAttributeTransportConverter.Convert(walletType);
            // Create turns the transport currency into the CurrencyCode used for money values
            // elsewhere.
            CurrencyCode = walletType.currency.Create();
            Guid = TLConverterBase.GetBaseGUID(walletType.guid);
            ShortName = walletType.shortName;
            ProtocolName = walletType.protocolName;
        }

        public string Name { get; }

        public WalletAttribute WalletAttribute { get; }

        public CurrencyCode CurrencyCode { get; }

        public string? ShortName { get; }
        public string ProtocolName { get; }

        public BLBaseGUID Guid { get; }

        [SuppressMessage("ReSharper", "HeapView.BoxingAllocation")]
        public override string ToString()
        {
            // Returns only Name, so lists and bindings that call ToString show the wallet type by
            // name.
            return Name;
        }
    }
}
