/*
 * Names a group and lists its TIdentifiableValue columns, each a guid with a string.
 */
using System;
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TIdentifiableValuesGroup
        : TBaseTransportObject
    {
        public TIdentifiableValue[]    columns;

        public String name;
    }
}
