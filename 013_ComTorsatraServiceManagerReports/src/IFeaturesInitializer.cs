using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.ReportsBase
{
    /// <summary>
    /// <p><b>[Русс]</b> Контракт, который должны реализовать модуль Admin, чтобы с его помощью старые схемы загружались в сессию работы с версионированием</p>
    /// </summary>
    public interface IFeaturesInitializer
    {
        /// <summary>
        /// Returns a list of strings built from the given features for the given server.
        /// </summary>
        IList<string> InitFeatures(ICollection<BLFeatureConfigItem> features, IServer server);
    }
}
