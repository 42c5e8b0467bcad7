/*
 * Turns one TGameMachineAuditLogRecord into a read-only report row. The base audit-log record
 * fills the shared columns, and this class adds the face, availability type, player and game
 * machine name. All of the added properties are get-only and are assigned only in the transport
 * constructor.
 */
using System;

using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.AuditLog;
using Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.History.GameMachineHistory
{
    [ClassVersion("1.4")]
    class BLGameMachineAuditLogRecord : BLAuditLogRecord
    {
        protected BLGameMachineAuditLogRecord()
        { }

        /// <summary>
        /// The base constructor runs first, so AuditLogObject is already filled when its object
        /// name is copied into GameMachineName.
        /// </summary>
        protected BLGameMachineAuditLogRecord(TGameMachineAuditLogRecord transport, IServer server) : base(transport, server)
        {
            Face = transport.face;
            AvailabilityTypeName = TLConverter.GetTypesSelector(DictionariesEnum.DYID_SLOT_MACHINE_AVAILABILITY_TYPE, server,
                transport.availabilityType);
            // The player is optional: when the transport has none, ShortId and UserLink stay null.
            if (transport.player != null)
            {
                var user = transport.player.GetUser( server );
                ShortId = user.ShortId;
                UserLink = new UserExplorerLink(user, true);
            }
            GameMachineName = AuditLogObject.ObjectName;
        }
        
        [CommonCategory]
        [DisplayText("Face")]
        public string Face { get; }
        
        [CommonCategory]
        [DisplayText("Availability type")]
        [Feature(FeatureKeys.DANISH_SLOT)]
        public TypesSelector AvailabilityTypeName { get; }

        [CommonCategory]
        [DisplayText("Short ID")]
        [Feature(FeatureKeys.SHORT_ID)]
        public ShortId ShortId { get; }

        [CommonCategory]
        [DisplayText("Player")]
        [ShowLinkButton]
        public UserExplorerLink UserLink { get; }

        [CommonCategory]
        [DisplayText("Game machine name")]
        public String GameMachineName { get; }

        /// <summary>
        /// Mixes properties declared here with names such as Date, InitiatorLink and Details that
        /// are not declared in this class.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new []{ "Face", "AvailabilityTypeName", "Date", "InitiatorLink", "OperationType", "GameMachineName", "ShortId", "UserLink", "Details", "InitiatorDetails"};
        }
    }
}
