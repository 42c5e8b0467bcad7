/*
 * Wraps the server calls that add, approve, decline, delete and retype player documents, change
 * their status, load the verification form, and mark player fields as verified. Each method
 * converts its arguments to transport form through TLConverter and sends them with
 * SimplifiedServiceCall.AsyncCallTask under a MethodIdCM id and the server kept by the base class.
 * Most methods report success as the call's IsLoaded flag. Document type and status enums become
 * server ids through converters built from Constants.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Verification;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Verification.Transport;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Documents
{
    /// <summary>
    /// Holds no state of its own beyond what the base constructor keeps from server, so each method
    /// is an independent round trip.
    /// </summary>
    public class DocumentRepository : BaseRepository
    {
        public DocumentRepository(IServer server) : base(server)
        {
        }

        public async Task<bool> AddPlayerDocument(AddPlayerDocumentArgs args)
        {
            // A new converter is built on every call from Constants.DocumentTypeId, and CreateId
            // maps the enum value to the server-side type id sent in the type field.
            DocumentTypeEnumConverter converter = new DocumentTypeEnumConverter(Constants.DocumentTypeId);
            BLBaseGUID typeId = converter.CreateId(args.Type);

            TAddPlayerDocumentArgs tArgs = new TAddPlayerDocumentArgs
            {
                content = args.Content,
                markDocumentAsApproved = args.MarkAsApproved,
                markPlayerFieldAsVerified = args.MarkAsVerified,
                name = args.FileName,
                player = TLConverter.PrepareGuid(args.PlayerId),
                type = TLConverter.PrepareGuid(typeId)
            };

            // AttachedDocumentReport is given as the expected result type, but only IsLoaded is
            // read here, so any returned document objects are not used.
            AsyncCallEventArgs result = await SimplifiedServiceCall.AsyncCallTask(MethodIdCM.ADD_PLAYER_DOCUMENT, server, new object[] { tArgs }, typeof(AttachedDocumentReport));

            return result.IsLoaded;
        }

        public async Task<bool> ApproveDocuments(IReadOnlyCollection<BLBaseGUID> documentIds, bool markPlayerFieldAsVerified)
        {
            TGuid[] tDocumentIds = TLConverter.PrepareGuidArray(documentIds);

            // The flag travels as a second positional argument beside the id array, so it applies
            // to every document in the batch.
            AsyncCallEventArgs result = await SimplifiedServiceCall.AsyncCallTask(MethodIdCM.APPROVE_PLAYER_DOCUMENTS, server, new object[] { tDocumentIds, markPlayerFieldAsVerified }, typeof(AttachedDocumentReport));

            return result.IsLoaded;
        }

        public Task DeclineDocuments(IReadOnlyCollection<BLBaseGUID> documentIds)
        {
            TGuid[] tDocumentIds = TLConverter.PrepareGuidArray(documentIds);

            // Unlike the other batch calls, the task is returned without awaiting, so callers get
            // no success flag and only learn of completion by awaiting the task themselves.
            return SimplifiedServiceCall.AsyncCallTask(MethodIdCM.DECLINE_PLAYER_DOCUMENTS, server, new object[] { tDocumentIds }, typeof(AttachedDocumentReport));
        }

        public async Task<bool> DeleteDocuments(IReadOnlyCollection<BLBaseGUID> documentIds)
        {
            TGuid[] tDocumentIds = TLConverter.PrepareGuidArray(documentIds);

            AsyncCallEventArgs result = await SimplifiedServiceCall.AsyncCallTask(MethodIdCM.DELETE_PLAYER_DOCUMENTS, server, new object[] { tDocumentIds }, typeof(AttachedDocumentReport));

            return result.IsLoaded;
        }

        public async Task<bool> ChangeDocumentType(BLBaseGUID id, DocumentType type)
        {
            DocumentTypeEnumConverter converter = new DocumentTypeEnumConverter(Constants.DocumentTypeId);
            BLBaseGUID typeId = converter.CreateId(type);

            AsyncCallEventArgs result = await SimplifiedServiceCall.AsyncCallTask(MethodIdCM.CHANGE_PLAYER_DOCUMENT_TYPE, server, new object[] { id, typeId });

            return result.IsLoaded;
        }

        public async Task<bool> ChangeDocumentStatus(BLBaseGUID id, DocumentStatus status)
        {
            DocumentStatusEnumConverter converter = new DocumentStatusEnumConverter(Constants.DocumentStatusId);
            BLBaseGUID statusId = converter.CreateId(status);

            AsyncCallEventArgs result = await SimplifiedServiceCall.AsyncCallTask(MethodIdCM.CHANGE_PLAYER_DOCUMENT_STATUS, server, new object[] { id, statusId });

            return result.IsLoaded;
        }

        public async Task<CallResult<VerifyPlayerContent>> GetVerifyPlayerFormContent(BLBaseGUID playerId, System.DateTime? date = null, bool previous = false)
        {
            // With the defaults, the call sends a null date through PrepareDateTime and
            // returnPrevious set to false.
            TGetVerifyPlayerFormContentArgs tArgs = new TGetVerifyPlayerFormContentArgs
            {
                player = TLConverter.PrepareGuid(playerId),
                docDate = TLConverter.PrepareDateTime(date),
                returnPrevious = previous
            };

            AsyncCallEventArgs asyncEventArgs = await SimplifiedServiceCall.AsyncCallTask(MethodIdCM.GET_VERIFY_PLAYER_FORM_CONTENT, server, new object[] { tArgs }, typeof(VerifyPlayerContentTransportConverter));

            // The Count check handles an empty load, and Single() throws if more than one
            // converter object comes back, so exactly one is expected. A failed or empty call
            // yields CallResult.Empty rather than null.
            return asyncEventArgs.IsLoaded && asyncEventArgs.Objects.Count > 0
                ? new CallResult<VerifyPlayerContent>(asyncEventArgs.Objects.Cast<VerifyPlayerContentTransportConverter>().Single().Content)
                : CallResult<VerifyPlayerContent>.Empty;
        }

        /// <summary>
        /// The SSN and address variants share the argument-object overload, which also sends the
        /// waiting documents to approve alongside the flag.
        /// </summary>
        public Task<bool> MarkSsnAsVerified(BLBaseGUID playerId, bool isVerified, IReadOnlyCollection<BLBaseGUID> waitingDocsToApprove)
        {
            return MarkFieldAsVerified(MethodIdCM.MARK_PLAYER_SSN_AS_VERIFIED, playerId, isVerified, waitingDocsToApprove);
        }

        public Task<bool> MarkAddressAsVerified(BLBaseGUID playerId, bool isVerified, IReadOnlyCollection<BLBaseGUID> waitingDocsToApprove)
        {
            return MarkFieldAsVerified(MethodIdCM.MARK_PLAYER_ADDRESS_AS_VERIFIED, playerId, isVerified, waitingDocsToApprove);
        }

        /// <summary>
        /// Packs player, flag and document list into one TMarkPlayerFieldAsVerifiedArgs, so the
        /// list is converted and sent even when it is empty.
        /// </summary>
        private async Task<bool> MarkFieldAsVerified(MethodId methodId, BLBaseGUID playerId, bool isVerified, IReadOnlyCollection<BLBaseGUID> waitingDocsToApprove)
        {
            TMarkPlayerFieldAsVerifiedArgs tArgs = new TMarkPlayerFieldAsVerifiedArgs
            {
                player = TLConverter.PrepareGuid(playerId),
                verified = isVerified,
                waitingDocsToApprove = TLConverter.PrepareGuidArray(waitingDocsToApprove)
            };

            AsyncCallEventArgs result = await SimplifiedServiceCall.AsyncCallTask(methodId, server, new object[] { tArgs });

            return result.IsLoaded;
        }

        /// <summary>
        /// Overload used by the email and phone calls, whose method ids take the player through
        /// PrepareGUIDArray and the flag as two positional arguments instead of one argument
        /// object.
        /// </summary>
        private async Task<bool> MarkFieldAsVerified(MethodId methodId, BLBaseGUID playerId, bool isVerified)
        {
            AsyncCallEventArgs result = await SimplifiedServiceCall.AsyncCallTask(methodId, server, 
                new object[] { TLConverter.PrepareGUIDArray(playerId), isVerified });

            return result.IsLoaded;
        }

        public Task<bool> MarkEmailAsVerified(BLBaseGUID playerId, bool isVerified)
        {
            return MarkFieldAsVerified(MethodIdCM.MARK_PLAYERS_EMAILS_AS_VERIFIED, playerId, isVerified);
        }

        public Task<bool> MarkPhoneAsVerified(BLBaseGUID playerId, bool isVerified)
        {
            return MarkFieldAsVerified(MethodIdCM.MARK_PLAYERS_PHONES_AS_VERIFIED, playerId, isVerified);
        }
    }
}
