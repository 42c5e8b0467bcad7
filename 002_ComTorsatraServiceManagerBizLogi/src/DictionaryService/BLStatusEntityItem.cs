/*
 * Abstract entity item built from transport data that adds an Editable flag only subclasses can
 * set.
 */
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.BizLogic.DictionaryService
{
    public abstract class BLStatusEntityItem : BLEntityItem
    {
        protected BLStatusEntityItem(TEntityItem entityItem, IServer server) : base(entityItem, server)
        {
        }

        public bool Editable { get; protected set; }
    }
}
