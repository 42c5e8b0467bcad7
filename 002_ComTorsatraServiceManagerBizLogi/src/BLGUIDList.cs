/*
 * A list of GUIDs that can be built from business objects or transport GUIDs, turned back into
 * TGuid arrays for transport, and split by server. Add(ICollection) takes BLGUID items directly
 * and the Guid of BLBase items, skipping anything else. Add(ICollection, IServer) takes only TGuid
 * items and wraps them with the server when one is given. GetFragmentKeys and GetFragment let a
 * caller hand each server only its own GUIDs, and GUIDs with no server go into every server's
 * fragment.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.BizLogic
{
    [Serializable]
    public class BLGUIDList : List<BLBaseGUID>, IFragmented, ITransportable, ICloneable
    {
        public BLGUIDList()
        {
        }

        public BLGUIDList(IEnumerable<BLBaseGUID> collect)
            : base(collect)
        {
        }

        public BLGUIDList(BLBaseGUID guid)
        {
            Add(guid);
        }

        /// <summary>
        /// These overloads cast to the non-generic ICollection so that the items pass through the
        /// type filter in Add(ICollection).
        /// </summary>
        public BLGUIDList(IReadOnlyList<object> collect)
        {
            Add((ICollection) collect);
        }

        public BLGUIDList(IReadOnlyList<BLBaseGUID> collect)
        {
            Add((ICollection) collect);
        }

        public BLGUIDList(ICollection<BLBase> collect)
        {
            Add((ICollection) collect);
        }

        public BLGUIDList(ICollection collect, IServer server)
        {
            Add(collect, server);
        }

        public BLGUIDList(TGuids guids, IServer server)
        {
            Add(guids.guids, server);
        }

        public void Add(ICollection<object> value)
        {
            Add((ICollection) value);
        }

        public void Add(ICollection value)
        {
            foreach (var o in value)
            {
                // A BLGUID is added as it is, keeping its server. Items that are neither BLGUID
                // nor BLBase are skipped without error.
                var blGuid = o as BLGUID;
                if (blGuid != null)
                {
                    Add(blGuid);
                    continue;
                }
                var blBase = o as BLBase;
                if (blBase != null)
                    Add(blBase.Guid);
            }
        }

        public void Add(ICollection value, IServer server)
        {
            foreach (var o in value)
            {
                // Items that are not TGuid are skipped. Without a server, the item becomes a plain
                // BLBaseGUID.
                var tGuid = o as TGuid;
                if (tGuid != null)
                {
                    if (server != null)
                        Add(new BLGUID(tGuid, server));
                    else
                        Add(new BLBaseGUID(tGuid));
                }
            }
        }

        public TGuid[] GetGuidArray()
        {
            var result = new TGuid[Count];
            var i = 0;
            foreach (BLBaseGUID guid in this)
                result[i++] = guid.GetGuid();
            return result;
        }

        /// <summary>
        /// Returns each distinct server once, in the order first seen. A null entry stands for
        /// GUIDs without a server, plain BLBaseGUID items included. Example: GUIDs on servers A,
        /// none, A give [A, null].
        /// </summary>
        public IReadOnlyList<IServer> GetFragmentKeys()
        {
            var result = new List<IServer>();
            foreach (BLBaseGUID baseGuid in this)
            {
                var guid = baseGuid as BLGUID;
                IServer guidServer = guid != null ? guid.Server : null;
                if (!result.Contains(guidServer))
                    result.Add(guidServer);
            }
            return result;
        }

        public object GetFragment(object key)
        {
            var server = key as IServer;
            // A null key throws here, so the null entry from GetFragmentKeys cannot be passed in;
            // its GUIDs come with every server's fragment instead.
            if (server == null)
                throw new ArgumentException("Object is not an instance of IServer", "key");
            var result = new BLGUIDList();
            foreach (BLBaseGUID baseGuid in this)
            {
                var guid = baseGuid as BLGUID;
                // The server match uses ==, which for an interface type compares references.
                if (guid == null || guid.Server == server || guid.Server == null)
                    result.Add(baseGuid);
            }
            return result;
        }

        public object GetTransport()
        {
            // Unlike GetGuidArray, this goes through ConvertBLGUIDArray, which asks each GetGuid
            // call to check for empty GUIDs.
            return BLHelper.ConvertBLGUIDArray(this);
        }

        public object Clone()
        {
            // The cast picks the IReadOnlyList constructor, so the clone is built through
            // Add(ICollection) and its type filter rather than copied item for item.
            return new BLGUIDList((IReadOnlyList<BLBaseGUID>) this);
        }
    }
}
