/*
 * Turns the server's verification form transport into a VerifyPlayerContent during construction.
 * Create converts each transport document once and splits the resulting list by type into the SSN,
 * address and other blocks. It also maps the player fields and finds the date of the oldest
 * waiting document. Document type and status ids become enums through converters built from the
 * server's session constants.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Documents;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Verification.Transport
{
    /// <summary>
    /// Builds the verification form content from the server's form content; the documents are
    /// split into blocks by their type.
    /// </summary>
    internal class VerifyPlayerContentTransportConverter
    {
        public VerifyPlayerContentTransportConverter(TVerifyPlayerFormContent transport, IServer server)
        {
            // Content is built eagerly, so any conversion failure surfaces from the constructor.
            Content = Create(transport, server);
        }

        public VerifyPlayerContent Content { get; }

        private static VerifyPlayerContent Create(TVerifyPlayerFormContent transport, IServer server)
        {
            // The type and status converters are built once per Create and reused for every
            // document.
            var constants = SessionDataCache.Instance[server].Constants;
            var typeConverter = new DocumentTypeEnumConverter(constants.DocumentTypeId);
            var statusConverter = new DocumentStatusEnumConverter(constants.DocumentStatusId);

            // The player id is converted once and shared by the player, SSN and address parts.
            BLBaseGUID playerId = TLConverterBase.GetBaseGUID(transport.id);

            // ToList materializes the lazy Select. Without it, the three OfType filters and the
            // minimum below would each run the conversion again.
            IReadOnlyList<Document> documents = transport.documents
                .Select(document => new Document(
                    TLConverterBase.GetBaseGUID(document.id),
                    document.name,
                    TLConverterBase.GetDateTime(document.date),
                    typeConverter.CreateEnum(TLConverterBase.GetBaseGUID(document.type)),
                    statusConverter.CreateEnum(TLConverterBase.GetBaseGUID(document.status)),
                    document.content))
                .ToList();

            var player = new PlayerInfo
            {
                Id = playerId,
                Login = transport.login,
                FirstName = transport.firstName,
                LastName = transport.lastName,
                Birthday = TLConverter.GetBirthday(transport.birthday)?.Date,
                Sex = TLConverter.GetDictionaryValueByKey("DYID_PLAYER_SEXTYPE", transport.sex, server),
                Registration = TLConverterBase.GetDateTime(transport.regDate),
                Status = new PlayerStatusEnumConverter(constants.PlayerStatus).CreateEnum(TLConverterBase.GetBaseGUID(transport.status)),
                IsTrusted = transport.trusted,
                Email = transport.email,
                EmailVerified = transport.emailVerified,
                Phone = transport.phone,
                PhoneVerified = transport.phoneVerified
            };

            var ssn = new SsnInfo(transport.ssn, playerId, transport.ssnVerified,
                TLConverterBase.GetDateTimeNullable(transport.ssnVerifiedDate), transport.ssnVerifiedInitiator?.name,
                OfType(documents, DocumentType.Identity));

            var address = new AddressInfo(transport.address, playerId, transport.addressVerified,
                TLConverterBase.GetDateTimeNullable(transport.addressVerifiedDate), transport.addressVerifiedInitiator?.name,
                OfType(documents, DocumentType.Address));

            // A document whose type is not Identity, Address or Other falls into no block, but it
            // still counts toward the minimum waiting date.
            var other = new BlockInfo(OfType(documents, DocumentType.Other));

            // The oldest waiting document positions the player among those with waiting documents.
            DateTime? minWaitingDocumentDate = documents
                .Where(document => document.Status == DocumentStatus.Waiting)
                .Select(document => (DateTime?)document.Date)
                .Min();

            // With two waiting documents, the date of the older one is passed. With none waiting,
            // Min over the empty sequence of DateTime? returns null instead of throwing, which the
            // nullable cast makes possible.
            return new VerifyPlayerContent(player, ssn, address, other, minWaitingDocumentDate);
        }

        /// <summary>
        /// Each call returns a new list in source order, or an empty list when no document matches.
        /// </summary>
        private static IReadOnlyCollection<Document> OfType(IEnumerable<Document> documents, DocumentType type)
        {
            return documents.Where(document => document.Type == type).ToList();
        }
    }
}
