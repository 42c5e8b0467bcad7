/*
 * Holds the outcome of a prepaid card CSV import: a count and the validation result. Both are read
 * once from the transport object and exposed read-only.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.UploadCSVFile;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.PaymentMeans.PrepaidCard.Import
{
    internal class BLCsvImportPrepaidCardsResult
    {
        private readonly int count;
        private readonly BLCsvValidationResult validationResult;

        /// <summary>
        /// Private. The transport validation result is wrapped in a BLCsvValidationResult using the
        /// same server.
        /// </summary>
        private BLCsvImportPrepaidCardsResult(TCsvImportPrepaidCardsResult transport, IServer server)
        {
            count = transport.count;
            validationResult = new BLCsvValidationResult(transport.validationResult, server);
        }

        public int Count => count;

        public BLCsvValidationResult ValidationResult => validationResult;
    }
}
