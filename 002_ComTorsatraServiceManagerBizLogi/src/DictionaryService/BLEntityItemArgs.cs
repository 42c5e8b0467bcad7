/*
 * Concrete arguments for a plain entity-item request: CreateConcreteTransport returns a new empty
 * TEntityItemArgs, and the base class then fills in its GUID list.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.BizLogic.DictionaryService
{
    public class BLEntityItemArgs : BLBaseEntityItemArgs<TEntityItemArgs>
    {
        public BLEntityItemArgs() : base()
        {
        }

        public BLEntityItemArgs(ICollection<BLBaseGUID> guids) : base(guids)
        {
        }

        protected override TEntityItemArgs CreateConcreteTransport()
        {
            return new TEntityItemArgs();
        }
    }
}
