/*
 * Immutable record of one player document for the verification form; the constructor sets every
 * value once, and the values are only read afterwards.
 */
using System;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Documents;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Verification
{
    /// <summary>
    /// One stored player document as the verification form shows it.
    /// </summary>
    public class Document
    {
        public Document(BLBaseGUID id, string fileName, DateTime date, DocumentType type, DocumentStatus status, byte[] content)
        {
            Id = id;
            FileName = fileName;
            Date = date;
            Type = type;
            Status = status;
            // Content keeps the array reference it is given, so any later change to that array by
            // the caller shows here too.
            Content = content;
        }

        public BLBaseGUID Id { get; }
        public string FileName { get; }
        public DateTime Date { get; }
        public DocumentType Type { get; }
        /// <summary>
        /// BlockInfo.HasWaitingDocuments checks this value against Waiting.
        /// </summary>
        public DocumentStatus Status { get; }
        public byte[] Content { get; }
    }
}
