/*
 * Holds the four payment means property type identifiers as get-only BLBaseGUID values read from
 * the transport object in the constructor.
 */
using System;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
    public class BLPaymentMeansPropertyTypes
    {
        public BLPaymentMeansPropertyTypes(TPaymentMeansPropertyTypes propertyTypes)
        {
            Birthday = new BLBaseGUID(0, propertyTypes.BIRTHDAY);
            Country = new BLBaseGUID(0, propertyTypes.COUNTRY);
            ExpirationDate = new BLBaseGUID(0, propertyTypes.EXPIRATION_DATE);
            // Inside this class the property String wins over the System.String type name in
            // simple-name lookup, so new code here should use the keyword string for the type.
            String = new BLBaseGUID(0, propertyTypes.STRING);
        }

        public BLBaseGUID Birthday { get; }

        public BLBaseGUID Country { get; }

        public BLBaseGUID ExpirationDate { get; }

        public BLBaseGUID String { get; }
    }
}
