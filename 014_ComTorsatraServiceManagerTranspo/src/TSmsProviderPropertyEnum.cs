/*
 * Names a provider property and lists the string values it may take.
 */
using System;
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TSmsProviderPropertyEnum
        : TBaseTransportObject
    {
        public String name;
        public String[] values;
    }
}
