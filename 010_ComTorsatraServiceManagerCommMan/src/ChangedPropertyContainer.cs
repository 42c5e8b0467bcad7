/*
 * Takes the place of a business object when a transport arrives flagged with changed properties,
 * keeping the transport together with the business type the factory would otherwise have built.
 */
using System;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.CommManagers
{
    public class ChangedPropertyContainer : BLBase
    {
        public ChangedPropertyContainer(Type reportObjectType, TIdentifiableTransportObject data, IServer server) :
                                                                    base(data, server)
        {
            ReportObjectType = reportObjectType;
            Data = data;
        }

        public Type ReportObjectType { get; }
        public TIdentifiableTransportObject Data { get; }
    }
}
