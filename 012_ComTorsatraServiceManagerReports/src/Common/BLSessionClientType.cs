/*
 * Holds a session client type taken from its transport form: category and id are converted to
 * BLBaseGUID and the name is copied, all kept in readonly fields exposed through getter-only
 * properties.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common
{
    public class BLSessionClientType
    {
        private readonly BLBaseGUID categoryId;
        private readonly BLBaseGUID id;
        private readonly string name;

        public BLBaseGUID CategoryId => categoryId;
        public BLBaseGUID Id => id;
        public string Name => name;

        public BLSessionClientType(TSessionClientType transport)
        {
            categoryId = TLConverterBase.GetBaseGUID(transport.categoryId);
            id = TLConverterBase.GetBaseGUID(transport.id);
            name = transport.name;
        }
    }
}
