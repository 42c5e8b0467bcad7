/*
 * Report row for one player document, with the file name, date, type and status, plus the player's
 * id, login, short id, face, and address and SSN verified flags.
 */
using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TPlayerDocumentReportRow : TIdentifiableTransportObject
    {
        public DateTime? date;
        public string face;
        public string fileName;
        public bool playerAddressVerified;
        public TGuid playerId;
        public string playerLogin;
        public int playerShortId;
        public bool playerSsnVerified;
        public TGuid status;
        public TGuid type;
    }
}
