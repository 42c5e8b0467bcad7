/*
 * Result of card creation: a success flag, series, nominal price, expiration date and optional
 * file content bytes.
 */
using System;
using Com.Torsatra.ServiceManager.TransportLayer;
#nullable enable

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TCreatePrepaidCardsResult : TBaseTransportObject
    {
        public DateTime? expirationDate;
        public byte[]? fileContent;
        public TDecimal nominalPrice;
        public string? series;
        public bool success;
    }
}
