using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Initializers;

/// <summary>
/// Registers the business types returned by the connection service: the logged-in admin and the
/// server's features.
/// </summary>
public static class ConnectionServiceObjectFactoryInitializer
{
    public static void RegisterAll()
	{
		var factoryInstance = BLObjectsFactory.Instance;
		factoryInstance.Register(typeof(BLAdminLogin), typeof(TAdminLogin));
		factoryInstance.Register(typeof(BLFeaturesConfig), typeof(TFeaturesConfig));
	}
}
