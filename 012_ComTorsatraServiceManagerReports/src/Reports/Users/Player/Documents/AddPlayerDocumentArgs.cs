/*
 * Argument object for adding a document to a player. The constructor rejects a blank file name,
 * empty content and a null player id, and it keeps only the file name part of the path. WithType
 * sets the document type and the verified flag and returns the same instance, so calls can be
 * chained.
 */
using System.IO;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Documents
{
    public class AddPlayerDocumentArgs
    {
        public AddPlayerDocumentArgs(BLBaseGUID playerId, string fileName, byte[] content)
        {
            if (string.IsNullOrWhiteSpace(fileName))
                throw new System.ArgumentNullException(nameof(fileName));

            // What counts as empty is decided by the IsEmpty extension.
            if (content.IsEmpty())
                throw new System.ArgumentNullException(nameof(content));

            PlayerId = playerId ?? throw new System.ArgumentNullException(nameof(playerId));
            // Drops any directory part: "C:\scans\id.png" becomes "id.png".
            FileName = Path.GetFileName(fileName);
            Content = content;
        }

        public BLBaseGUID PlayerId { get; }
        public string FileName { get; }
        public byte[] Content { get; }
        public DocumentType Type { get; private set; }
        public bool MarkAsApproved { get; set; }
        public bool MarkAsVerified { get; private set; }

        public AddPlayerDocumentArgs WithType(DocumentType type, bool markAsVerified)
        {
            Type = type;
            // A document of type Other is never marked verified, whatever is passed.
            MarkAsVerified = type != DocumentType.Other && markAsVerified;
            return this;
        }
    }
}
