using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Base
{
    /// <summary>
    /// Business object of a server that is shown by its caption. Guid, status and server come from
    /// BLBase; subclasses that appear in captions override GetCaption.
    /// </summary>
    public abstract class BLBaseSMObject : BLBase
    {
        protected BLBaseSMObject()
        {
        }

        protected BLBaseSMObject(IServer server)
            : base(server)
        {
        }

        protected BLBaseSMObject(TBaseTransportObject transport, IServer server)
            : base(transport, server)
        {
        }

        public virtual string GetCaption()
        {
            return string.Empty;
        }
    }
}
