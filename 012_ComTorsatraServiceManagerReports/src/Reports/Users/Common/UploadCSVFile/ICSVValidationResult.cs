/*
 * Outcome of a CSV check: a success flag and a collection of comments.
 */
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.UploadCSVFile
{
    internal interface ICSVValidationResult
    {
        ICollection<BLCsvValidationComment> Comments { get; }
        bool Success { get; }
    }
}
