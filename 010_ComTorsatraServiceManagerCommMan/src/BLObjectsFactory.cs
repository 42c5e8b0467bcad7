/*
 * Keeps a process-wide two-way map between business-logic types and transport types, and builds
 * business objects from received transport objects. Register fills both dictionaries for each
 * pair. The create methods look up the transport's runtime type and build either one requested
 * business type or every type registered for it. All construction goes through CreateBizLogicObj,
 * which wraps changed-property transports in a ChangedPropertyContainer and otherwise reflectively
 * calls a (transport, server) constructor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.CommManagers
{
    public class BLObjectsFactory
    {
        private static readonly Object mutex = new Object();
        private static BLObjectsFactory instance;
        private readonly Dictionary<Type, List<Type>> typesByBlObjects = new Dictionary<Type, List<Type>>();
        /// <summary>
        /// Maps a transport type to its business types in registration order, and CreateBlObjects
        /// returns its objects in this same order.
        /// </summary>
        private readonly Dictionary<Type, List<Type>> typesByTransports = new Dictionary<Type, List<Type>>();

        private BLObjectsFactory()
        {
        }

        public static BLObjectsFactory Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (mutex)
                    {
                        if (instance == null) instance = new BLObjectsFactory();
                    }
                }
                return instance;
            }
        }

        /// <summary>
        /// Pairs are not checked for duplicates, so registering the same pair twice puts each type
        /// in the other's list twice. CreateBlObjects then builds two objects for that transport.
        /// </summary>
        public void Register(Type blObj, Type transpObj)
        {
            List<Type> types;
            if (typesByBlObjects.ContainsKey(blObj))
            {
                types = typesByBlObjects[blObj];
            } else
            {
                types = new List<Type>();
                typesByBlObjects.Add(blObj, types);
            }
            types.Add(transpObj);
            if (typesByTransports.ContainsKey(transpObj))
            {
                types = typesByTransports[transpObj];
            } else
            {
                types = new List<Type>();
                typesByTransports.Add(transpObj, types);
            }
            types.Add(blObj);
        }

        private IReadOnlyList<Type> GetByTransport(Type transObjType)
        {
            if (typesByTransports.ContainsKey(transObjType))
            {
                return typesByTransports[transObjType];
            }
            return null;
        }

        /// <summary>
        /// Unlike CreateBlObjects, an unregistered transport type throws here. A registered
        /// transport that is not paired with blType returns null, and CreateObject in the service
        /// call drops those nulls.
        /// </summary>
        public Object CreateBlObject(Type blType, Object transport, IServer server)
        {
            var types = GetByTransport(transport.GetType());
            if (types == null)
            {
                throw new TorsatraException($"Unable to find corresponding business object for transport : {transport.GetType()}");
            }
            if (types.Contains(blType))
            {
                return CreateBizLogicObj(blType, transport, server);
            }
            return null;
        }

        /// <summary>
        /// A null transport or an unregistered transport type gives null rather than an empty list,
        /// so callers can fall back to the raw transport.
        /// </summary>
        public IReadOnlyList<Object> CreateBlObjects(Object transport, IServer server)
        {
            if (transport == null)
            {
                return null;
            }
            var types = GetByTransport(transport.GetType());
            if (types == null)
            {
                return null;
            }
            return types.Select(type => CreateBizLogicObj(type, transport, server)).ToList();
        }
        private static Object CreateBizLogicObj(Type bizType, Object transport, IServer server)
        {
            // A transport flagged as ChangedProperties is never built into bizType; the container
            // only records the intended type beside the data.
            if (transport is TIdentifiableTransportObject transportObject && transportObject.objState == (int)ObjectStatus.ChangedProperties)
            {
                return new ChangedPropertyContainer(bizType, transportObject, server);
            }

            Object[] prarams = { transport, server };

            // Looks for a constructor declared on bizType itself, public or not, that takes
            // (transport, server). If there is no such constructor, InvokeMember throws
            // MissingMethodException.
            return bizType.InvokeMember(null, BindingFlags.DeclaredOnly | BindingFlags.Public | BindingFlags.NonPublic |
            BindingFlags.Instance | BindingFlags.CreateInstance, null, null, prarams);
        }
    }
}
