/*
 * Maps Identity, Address and Other document types to the GUIDs in a DocumentTypeId constant set
 * and passes that table to GuidEnumConverter. The repository uses it to send type ids, and the
 * attach dialog uses it to build its type list.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Documents
{
    public class DocumentTypeEnumConverter : GuidEnumConverter<DocumentType>
    {
        public DocumentTypeEnumConverter(DocumentTypeId typeId) : base(CreateEnumTypes(typeId))
        {
        }

        private static IReadOnlyDictionary<DocumentType, BLBaseGUID> CreateEnumTypes(DocumentTypeId typeId)
        {
            return new Dictionary<DocumentType, BLBaseGUID>
            {
                [DocumentType.Identity] = typeId.Identity,
                [DocumentType.Address] = typeId.Address,
                [DocumentType.Other] = typeId.Other,
            };
        }
    }
}
