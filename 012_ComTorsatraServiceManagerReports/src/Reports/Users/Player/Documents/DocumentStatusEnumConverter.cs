/*
 * Maps each DocumentStatus value to the server GUID held in a DocumentStatusId constant set. The
 * table goes to GuidEnumConverter so that the repository can turn a status into the id the server
 * expects.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Documents
{
    public class DocumentStatusEnumConverter : GuidEnumConverter<DocumentStatus>
    {
        public DocumentStatusEnumConverter(DocumentStatusId statusId) : base(CreateEnumTypes(statusId))
        {
        }

        /// <summary>
        /// Covers Approved, ApprovedOld, Declined and Waiting; any other enum value gets no entry
        /// in this table.
        /// </summary>
        private static IReadOnlyDictionary<DocumentStatus, BLBaseGUID> CreateEnumTypes(DocumentStatusId statusId)
        {
            return new Dictionary<DocumentStatus, BLBaseGUID>
            {
                [DocumentStatus.Approved] = statusId.Approved,
                [DocumentStatus.ApprovedOld] = statusId.ApprovedOld,
                [DocumentStatus.Declined] = statusId.Declined,
                [DocumentStatus.Waiting] = statusId.Waiting,
            };
        }
    }
}
