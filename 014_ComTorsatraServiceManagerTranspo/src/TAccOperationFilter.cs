/*
 * Paged filter, through TBaseFilter, for operations by an optional date, a face, a transaction id
 * and a wallet.
 */
using System;
 
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TAccOperationFilter : TBaseFilter
    {
        public DateTime? date;
        public string face;
        public TGuid transactionId;
        public TGuid wallet;
    }
}
