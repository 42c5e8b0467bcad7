/*
 * Registers, in the shared business-object factory, the pairings used across report areas: geo-IP
 * providers and locations, permission tree nodes, remote games, text sources, and converters for
 * currency codes and decimals. Each Register call links a business-side type to the transport type
 * it is exchanged as.
 */
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Currencies;
using Com.Torsatra.ServiceManager.Reports.Common.Games;
using Com.Torsatra.ServiceManager.Reports.Common.Transport;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.GeoIP;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.PermissionsControl.PermissionsGroup;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Initializers;

public static class CommonFactoryInitializer
{
    public static void RegisterAll()
	{
		// BizObjectFactoryInitializer.RegisterAll calls this after its own core pairs, and both
		// use this same singleton instance.
		var factoryInstance = BLObjectsFactory.Instance;

		factoryInstance.Register(typeof(BLGeoIpProvider), typeof(TGeoIpProvider));
		factoryInstance.Register(typeof(BLPermissionStructureNode), typeof(TPermissionStructureNode));
		factoryInstance.Register(typeof(BLRemoteSystemGames), typeof(TRemoteSystemGames));
		factoryInstance.Register(typeof(IpLocation), typeof(TIpLocation));
		factoryInstance.Register(typeof(BLTextSources), typeof(TTextSourceArray));
		// Here the business-side slot holds converter classes rather than BL objects. Currency
		// code lists, single decimals and decimal lists map through these converters to their
		// transport forms.
		factoryInstance.Register(typeof(CurrencyCodeListTransportConverter), typeof(TCurrencyCodes));
		factoryInstance.Register(typeof(DecimalTransportConverter), typeof(TDecimal));
		factoryInstance.Register(typeof(DecimalsListTransportConverter), typeof(TDecimals));
	}
}
