/*
 * Withdrawal export row: charged amount, start date, user and internal id, plus banking details as
 * strings: bank IFSC code, beneficiary name, PAN card number, payment means number and customer
 * reference.
 */
using System;
using Com.Torsatra.ServiceManager.TransportLayer;
#nullable enable

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TExportWithdrawal : TIdentifiableTransportObject
    {
        public string? bankIfscCode;
        public string? beneficiaryName;
        public TMoney? chargedAmount;
        public string? custRefNumber;
        public TGuid? internalId;
        public string? panCardNumber;
        public string? paymentMeansNumber;
        public DateTime? startDate;
        public TUser? user;
    }
}
