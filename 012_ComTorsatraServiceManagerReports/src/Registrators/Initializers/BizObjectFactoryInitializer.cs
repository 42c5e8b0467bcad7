/*
 * Fills the shared business-object factory with pairs that map business types to transport types.
 * The core session, options, return and identifier types are registered here, then the common,
 * games, global and users areas register theirs through their own initializers.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Authorization;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Initializers;

public static class BizObjectFactoryInitializer
{
    public static void RegisterAll()
	{
		var factoryInstance = BLObjectsFactory.Instance;
		factoryInstance.Register(typeof (BLOneTimeAuthorizationInfo), typeof (TOneTimeAuthorizationInfo));
		factoryInstance.Register(typeof (BLCountryDictionaryEntry), typeof (TCountryDictionaryEntry));
		factoryInstance.Register(typeof (BLGUID), typeof (TGuid));
		factoryInstance.Register(typeof (BLGUIDList), typeof (TGuids));
		factoryInstance.Register(typeof (BLOptions), typeof (TOptions));
		factoryInstance.Register(typeof (BLReturnObjects), typeof (TReturnObjects));
		factoryInstance.Register(typeof (BLSessionData), typeof (TSessionData));

		// The area initializers run after the core pairs, in this fixed order. They take no
		// arguments, so each one reaches the factory on its own.
		CommonFactoryInitializer.RegisterAll();
		GamesFactoryInitializer.RegisterAll();
		GlobalFactoryInitializer.RegisterAll();
		UsersFactoryInitializer.RegisterAll();
	}
}
