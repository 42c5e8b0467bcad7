/*
 * Entity item with a GUID and a name, built either from values or from a transport TEntityItem.
 */
using System;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.BizLogic.DictionaryService
{
    public class BLEntityItem
    {
        private readonly BLBaseGUID guid;
        private readonly string name;

        protected BLEntityItem(BLBaseGUID guid, string name)
        {
            // Wraps the GUID in a new BLBaseGUID, so the item does not keep the caller's instance.
            this.guid = new BLBaseGUID(guid);
            this.name = name;
        }

        protected BLEntityItem(TEntityItem entityItem, IServer server) : this(entityItem)
        {
            // empty
        }

        protected BLEntityItem(TEntityItem entityItem)
        {
            guid = GetGuid(entityItem.guid);
            name = entityItem.name;
        }

        public BLBaseGUID Guid
        {
            get { return guid; }
        }

        public string Name
        {
            get { return name; }
        }

        protected static BLBaseGUID GetGuid(TGuid guid)
        {
            // A null transport GUID yields a null Guid, so items built from transport data may
            // have no Guid.
            return guid != null ? new BLBaseGUID(guid.value) : null;
        }
    }
}
