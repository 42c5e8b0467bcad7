using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC
{
    /// <summary>
    /// Makes the property extractor of a type for one server or for several.
    /// </summary>
    public interface IObjectsPropertiesExtractorFactory
    {
        IObjectsPropertiesExtractor GetExtractor(Type type, IServer server);

        IObjectsPropertiesExtractor GetExtractor(Type type, IReadOnlyList<IServer> servers);
    }
}
