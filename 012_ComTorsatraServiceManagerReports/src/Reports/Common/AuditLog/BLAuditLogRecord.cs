/*
 * Turns one transport audit log record into a report row: date, operation type name, object link,
 * details link, initiator link and initiator details. The constructor converts the transport
 * pieces in order. It first wraps the audited object in the matching BLAuditLogObject subclass,
 * then derives the object link from it, so the object must be set before GetObjectLink runs.
 * Several LinkValue properties wrap the object itself rather than text, and the report properties
 * descriptor formats those by type. GetCaption and GetOrderProperties supply the report title and
 * the property order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.AuditLog
{
    [ClassVersion("2.4")]
    internal class BLAuditLogRecord : BLReportBase
    {
        protected BLAuditLogRecord(TAuditLogRecord transport, IServer server)
            : base(transport, server)
        {
            Date = TLConverter.GetDateTime(transport.date);
            OperationType = TLConverter.GetDictionaryValueByKey("DYID_AUDIT_LOG_OPERATION_TYPE", transport.operationType, server);

            // Must run before GetObjectLink, which reads AuditLogObject and casts it to the
            // subclass chosen here.
            AuditLogObject = GetAuditLogObject(transport.@object);
            ObjectLink = GetObjectLink();

            // Without transport details, Details stays null. Memo details become a LinkValue over
            // BLTextSources. View-link details become a "View details" external link, unless the
            // operation is an SMS provider settings update and the user lacks the edit permission;
            // then Details is null.
            if (transport.details != null)
            {
                if (GetDetails(transport.details) is object detailsTransport)
                {
                    Details = new LinkValue(detailsTransport);
                }
                else
                {
                    var auditLogOperationType = TLConverter.GetBaseGUID(transport.operationType);
                    bool isSmsProviderSettingsUpdatedOperation = Constants.AuditLogOperationTypes.SmsProviderSettingsUpdated.Equals(auditLogOperationType);

                    var hasEditSmsProviderSettingsPermissions = PermissionsUtils.Check("Edit SMS provider settings", server);
                    if (isSmsProviderSettingsUpdatedOperation && !hasEditSmsProviderSettingsPermissions)
                    {
                        Details = null;
                    }
                    else
                    {
                        Details = new LinkValue("View details", isExternalLink: true);
                    }
                }
            }
                

            if (transport.initiator != null)
            {
                Initiator = new BLInitiator(transport.initiator);

                var initiatorLoginBuilder = new StringBuilder();
                // The link text has two lines: the initiator type's dictionary name, then the
                // login or system name.
                initiatorLoginBuilder.AppendLine(ServerDictionaries.GetDictionary("DYID_INITIATOR_TYPE")[Initiator.Type]);
                initiatorLoginBuilder.Append(UserHelper.GetLoginOrSystem(Initiator));

                // Admin initiators get a plain external link; any other initiator type gets an
                // explorer link to that initiator.
                InitiatorLink =
                    Initiator.Type.Equals(Constants.InitiatorTypes.Admin) ?
                        new LinkValue(initiatorLoginBuilder.ToString(), isExternalLink: true) 
                    :
                        new InitiatorExplorerLink(Initiator, initiatorLoginBuilder.ToString(), server, true);
            }
            else
            {
                InitiatorLink = new LinkValue(UserHelper.GetLoginOrSystem(Initiator));
            }

            // Built for every record, whether or not an initiator is present.
            InitiatorDetails = GetInitiatorDetails(TLConverter.GetBaseGUID(transport.clientType), transport.ipAddress, transport.userAgent);
        }

        /// <summary>
        /// Leaves every get-only property at its default value.
        /// </summary>
        protected BLAuditLogRecord()
        {
        }

        /// <summary>
        /// Specific transport types get their own subclasses, and the Server is passed where
        /// caption data needs it. Any other transport type, including unknown ones, becomes a plain
        /// BLAuditLogObject.
        /// </summary>
        private BLAuditLogObject GetAuditLogObject(TAuditLogObject tAuditLogObject)
        {
            switch (tAuditLogObject)
            {
                case TTournamentAuditLogObject tTournamentAuditLogObject:
                    return new BLTournamentAuditLogObject(tTournamentAuditLogObject, Server);
                case TTournamentSettingsAuditLogObject tTournamentAuditLogObject:
                    return new BLTournamentSettingsAuditLogObject(tTournamentAuditLogObject, Server);
                case TClanAuditLogObject tClanAuditLogObject:
                    return new ClanAuditLogObject(tClanAuditLogObject);
                case TPokerTableSettingsAuditLogObject tPokerTableSettingsAuditLogObject:
                    return new PokerTableSettingsAuditLogObject(tPokerTableSettingsAuditLogObject);
            }
            return new BLAuditLogObject(tAuditLogObject);
        }

        /// <summary>
        /// Returns BLTextSources for memo text and null for a view link, so the caller builds the
        /// "View details" link. Any other details type throws.
        /// </summary>
        private object GetDetails(TAbstractAuditLogDetails tDetails)
        {
            switch (tDetails)
            {
                case TMemoStringAuditLogDetails tMemoStringAuditLogDetails:
                    return new BLTextSources(tMemoStringAuditLogDetails.memoText, Server);
                case TViewLinkAuditLogDetails _:
                    return null;
            }
            throw new ArgumentOutOfRangeException("tDetails");
        }

        /// <summary>
        /// Example: a known client type, a non-empty IP address and an empty user agent give two
        /// lines: "Client: " plus the type name, then the IP. An unknown id gives "[Unknown client
        /// type id = ...]" in place of the name, and a null client type adds no client line.
        /// </summary>
        private IReadOnlyList<string> GetInitiatorDetails(BLBaseGUID clientTypeId, string ipAddress, string userAgent)
        {
            var details = new List<string>();

            if (clientTypeId != null)
            {
                var sessionClientTypes = SessionData.SessionClientTypes;
                var sessionClientTypeId = new BLBaseGUID(clientTypeId);
                var clientTypeName = sessionClientTypes.ContainsKey(sessionClientTypeId)
                    ? sessionClientTypes[sessionClientTypeId].Name
                    : $"[Unknown client type id = {sessionClientTypeId}]";

                details.Add("Client: " + clientTypeName);
            }

            if (!string.IsNullOrEmpty(ipAddress))
                details.Add(ipAddress);

            if (!string.IsNullOrEmpty(userAgent))
                details.Add(userAgent);

            return details;
        }

        /// <summary>
        /// These property names must match the strings listed in GetOrderProperties.
        /// </summary>
        [CommonCategory]
        [DisplayText("Initiator")]
        [ShowLinkButton("INITIATOR_LINK")]
        public LinkValue InitiatorLink { get; }

        [CommonCategory]
        [DisplayText("Object")]
        [ShowLinkButton("OBJECT_LINK")]
        public LinkValue ObjectLink { get; }

        [CommonCategory]
        [DisplayText("Date")]
        [DisplayFormatString("G")]
        public DateTime Date { get; }

        [CommonCategory]
        [DisplayText("Operation type")]
        public string OperationType { get; }

        [CommonCategory]
        [DisplayText("Operation details")]
        [ShowLinkButton("AUDIT_LOG_VIEW_DETAILS")]
        public LinkValue Details { get; }

        [CommonCategory]
        [DisplayText("Initiator details")]
        public IReadOnlyList<string> InitiatorDetails { get; }

        public BLInitiator Initiator { get; }

        public BLAuditLogObject AuditLogObject { get; }

        /// <summary>
        /// The text is the object type's dictionary name, followed on a new line by the object name
        /// unless the type is in the list below. The checks then run in order and the first match
        /// decides the link. The result is a plain external link, an explorer link keyed by the
        /// object Guid, a tournament, clan or table link, or a plain text link for everything else.
        /// </summary>
        LinkValue GetObjectLink()
        {
            var objectTypes = ServerDictionaries.GetDictionary("DYID_AUDIT_LOG_OBJECT_TYPE");
            
            var objectGuid = AuditLogObject.ObjectType;
            var objectTypeName = objectTypes[objectGuid];

            var auditLogObjectTypes = Constants.AuditLogObjectTypes;

            // Example: a player notification object shows only its type name, while a player
            // object shows its type name and, on the next line, its name.
            var auditLogEntitiesWithoutObjectName = new[] { 
                    auditLogObjectTypes.CompPointsSettings, 
                    auditLogObjectTypes.CurrencyExchangeRates, 
                    auditLogObjectTypes.PlayerNotification, 
                    auditLogObjectTypes.System, 
                    auditLogObjectTypes.Tournament,
                    auditLogObjectTypes.WalletSettings,
                    auditLogObjectTypes.DepositPageSettings,
                    auditLogObjectTypes.CashoutPageSettings
                };

            StringBuilder textBuilder = new StringBuilder();
            textBuilder.Append(objectTypeName);
            
            if (!auditLogEntitiesWithoutObjectName.Contains(objectGuid))
            {
                textBuilder.AppendLine();
                textBuilder.Append(AuditLogObject.ObjectName);
            }
            var text = textBuilder.ToString();
            // Null when the object has no Guid; the agent, player and affiliate links then receive
            // null.
            var refObjectId = AuditLogObject.Guid != null ? new BLGUID(AuditLogObject.Guid, Server) : null;

            if (auditLogObjectTypes.PlayerNotification.Equals(objectGuid))
            {
                return new LinkValue(text, isExternalLink: true);
            }
            if (auditLogObjectTypes.Admin.Equals(objectGuid))
            {
                return new LinkValue(text, isExternalLink: true);
            }
            if(auditLogObjectTypes.DepositPageSettings.Equals(objectGuid))
            {
                return new LinkValue(text, isExternalLink: true);
            }

            if (auditLogObjectTypes.PaymentSystem.Equals(objectGuid))
            {
                return new LinkValue(text, isExternalLink: true);
            }

            if (auditLogObjectTypes.CashoutPageSettings.Equals(objectGuid))
            {
                return new LinkValue(text, isExternalLink: true);
            }

            if (auditLogObjectTypes.Agent.Equals(objectGuid))
            {
                return new AgentExplorerLink(refObjectId, text);
            }

            if (auditLogObjectTypes.Player.Equals(objectGuid))
            {
                return new PlayerExplorerLink(refObjectId, text, true);
            }

            if (auditLogObjectTypes.Webmaster.Equals(objectGuid))
            {
                return new AffiliateExplorerLink(refObjectId, text);
            }

            // Tournament and tournament settings objects without a Guid skip their dedicated links
            // and fall through to the plain text link at the end.
            if (auditLogObjectTypes.TournamentSettings.Equals(objectGuid) && AuditLogObject.Guid != null)
            {
                return GetTournamentSettingLink();
            }

            if (auditLogObjectTypes.Tournament.Equals(objectGuid) && AuditLogObject.Guid != null)
            {
                return GetTournamentLink();
            }

            if (auditLogObjectTypes.Clan.Equals(objectGuid))
            {
                return GetClanLink();
            }

            // The LinkValue wraps the object itself rather than text, which leaves the display
            // string to the descriptor's Format.
            if (auditLogObjectTypes.PokerTableSettings.Equals(objectGuid) || auditLogObjectTypes.GameMachine.Equals(objectGuid))
            {
                return new LinkValue(AuditLogObject, isExternalLink: false);
            }

            return new LinkValue(text);
        }

        private LinkValue GetTournamentLink()
        {
            // The cast assumes GetAuditLogObject built a tournament-typed object as a
            // BLTournamentAuditLogObject. A null tourney type gives a null ObjectLink, and an
            // unlisted type throws.
            var blAuditLogObject = (BLTournamentAuditLogObject)AuditLogObject;

            var tourneyType = blAuditLogObject.TournamentCaptionData.TourneyType;

            if (tourneyType == null)
                return null;

            var refObjectId = new BLGUID(AuditLogObject.Guid, Server);

            switch (tourneyType)
            {
                case TourneyTypes.Regular:
                    return new TournamentExplorerLink(refObjectId, blAuditLogObject, true);
                case TourneyTypes.SitAndGo:
                    return new SitNGoExplorerLink(refObjectId, blAuditLogObject, true);
                case TourneyTypes.Windfall:
                    return new PokerWindfallExplorerLink(refObjectId, blAuditLogObject, true);
                case TourneyTypes.Live:
                    return new LinkValue(blAuditLogObject);
            }
            throw new ArgumentOutOfRangeException(nameof(tourneyType));
        }

        private LinkValue GetTournamentSettingLink()
        {
            // Wraps the settings object so the descriptor builds its text from the caption data.
            var blTournamentSettingsAuditLogObject = (BLTournamentSettingsAuditLogObject)AuditLogObject;
            return new LinkValue(blTournamentSettingsAuditLogObject, isExternalLink: true);
        }

        private LinkValue GetClanLink()
        {
            // The cast relies on GetAuditLogObject having created a ClanAuditLogObject for
            // clan-typed objects.
            var clanAuditLogObject = (ClanAuditLogObject)AuditLogObject;
            var refObjectId = new BLGUID(clanAuditLogObject.Guid, Server);
            return new ClanExplorerLink(refObjectId, clanAuditLogObject);
        }
        #region BLReportBase

        public override String GetCaption()
        {
            return "Audit Log";
        }

        public override string[] GetOrderProperties()
        {
            // The names are strings, so renaming a property means changing it here too.
            return new[] { "Date", "InitiatorLink", "OperationType", "ObjectLink", "Details", "InitiatorDetails" };
        }

        #endregion
    }
}
