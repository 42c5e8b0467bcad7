/*
 * Pairs a guid with a string value, and serves as the column type of TIdentifiableValuesGroup.
 */
using System;
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TIdentifiableValue
        : TBaseTransportObject
    {
        public TGuid guid;

        public String value;
    }
}
