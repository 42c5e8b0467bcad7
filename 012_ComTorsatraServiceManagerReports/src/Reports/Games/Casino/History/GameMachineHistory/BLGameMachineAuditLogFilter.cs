/*
 * Holds the choices for a paged report of game machine audit-log entries and turns them into a
 * TGameMachineAuditLogFilter for the transport layer. Most filter properties are backed by a
 * private field. DatePeriod instead reads and writes the period kept by the base class, and
 * MachineIdString converts to and from the stored machine GUID. GetTransport copies the fields
 * into a new transport object and then hands it to the base InitFilter. GetOrderProperties lists
 * the properties in a fixed order.
 */
using System;
using System.Runtime.Serialization;

using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.AuditLog;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters.Initiator;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Attributes;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.History.GameMachineHistory
{
    [Serializable]
    [Paging]
    [ClassVersion("1.5")]
    class BLGameMachineAuditLogFilter : BLRepPeriodWithTimeFilter
    {
        public BLGameMachineAuditLogFilter()
        { }

        /// <summary>
        /// Binds the filter to a server and presets the period to today's range; the parameterless
        /// constructor sets no period of its own.
        /// </summary>
        public BLGameMachineAuditLogFilter(IServer server) : base(server)
        {
            DatePeriod = BLDateTimeRange.CreateTodayRange();
        }

        /// <summary>
        /// Deserialization constructor: the base restores state from the serialization info, and
        /// nothing is added here.
        /// </summary>
        protected BLGameMachineAuditLogFilter(SerializationInfo si, StreamingContext ctx)
            : base(si, ctx)
        { }

        /// <summary>
        /// Has no field of its own: the value lives in the base ReportPeriodWithTime, so setting
        /// either one changes both.
        /// </summary>
        [FilterCategory]
        [FromValueRequired]
        [DisplayText("Date period")]
        public BLDateTimeRange DatePeriod
        {
            get { return ReportPeriodWithTime; }
            set { ReportPeriodWithTime = value; }
        }

       [FilterCategory]
       [DisplayText("Operation details")]
       [EditMaskString(EditMaskKeys.StringWithQuestionMarkAndAsterisk)]
       public string DetailsMask
       {
           get { return detailsMask; }
           set { detailsMask = value; }
       }
        
       [FilterCategory]
       [DisplayText("Initiator client")]
       public SessionClientSelector InitiatorClientTypes
       {
           get { return initiatorClientTypes; }
           set { initiatorClientTypes = value; }
       }

       [FilterCategory]
       [DisplayText("Initiator")]
       [EditMaskString(EditMaskKeys.Nickname)]
       [InitiatorTypes(InitiatorType.Admin, InitiatorType.Player, InitiatorType.Agent, InitiatorType.RemoteSystem, InitiatorType.System)]
       public InitiatorFilters InitiatorFilters
       {
           get { return initiatorFilters; }
           set { initiatorFilters = value; }
       }
        
        [FilterCategory]
        [DisplayText("Face")]
        public FaceFilter FaceNames
        {
            get { return faceNames; }
            set { faceNames = value; }
        }
        
        [FilterCategory]
        [DisplayText("Availability type")]
        [Feature(FeatureKeys.DANISH_SLOT)]
        public ListSelector AvailabilityType
        {
            get { return availabilityType; }
            set { availabilityType = value; }
        }

        [FilterCategory]
        [DisplayText("Game machine name")]
        [EditMaskString(EditMaskKeys.StringWithQuestionMarkAndAsterisk)]
        public string ObjectMask
        {
            get { return objectMask; }
            set { objectMask = value; }
        }
        
        /// <summary>
        /// Edited as a short string but stored as a GUID. The setter parses the text through
        /// BLHelper.StringToGuid, and the getter formats the stored GUID back through
        /// BLHelper.GuidToShortString, so what is read back is the formatted form of whatever was
        /// parsed.
        /// </summary>
        [FilterCategory]
        [DisplayText("Game machine ID")]
        [EditMaskString(EditMaskKeys.ID)]
        public string MachineIdString
        {
            get { return BLHelper.GuidToShortString(machineId); }
            set { machineId = BLHelper.StringToGuid(value); }
        }

        /// <summary>
        /// Sets the machine GUID directly, skipping the string parsing that MachineIdString goes
        /// through.
        /// </summary>
        public void SetMachineId(BLBaseGUID value)
        {
            machineId = value;
        }

        [FilterCategory]
        [DisplayText("Operation type")]
        public AuditLogOperationSelector OperationTypes
        {
            get { return operationTypes; }
            set { operationTypes = value; }
        }

        /// <summary>
        /// Builds the transport object from every filter field: selectors and the machine id become
        /// GUID arrays, and the face filter becomes a network name array. The date period is not
        /// copied in the initializer. InitFilter runs only after all of these fields are set, so it
        /// receives the filled object.
        /// </summary>
        public override Object GetTransport()
        {
            var tGameMachineAuditLogFilter
            = new TGameMachineAuditLogFilter
            {
                machineGuids = machineId.PrepareGUIDArray( ),
                detailsMask = detailsMask,
                initiatorClientTypes = InitiatorClientTypes.GetSelectedIds().PrepareGUIDArray(),
                initiators = ConvertInitiatorFilters( InitiatorFilters ),
                faceNames = faceNames.PrepareNetworkNamesArray( ),
                availabilityTypes = AvailabilityType.PrepareGUIDArray( ),
                objectMask = objectMask,
                operationTypes = operationTypes.GetSelectedIds( ).PrepareGUIDArray( )
           };
                
            InitFilter( tGameMachineAuditLogFilter );
            return tGameMachineAuditLogFilter;
        }

        /// <summary>
        /// These are plain strings that must match the property names above exactly, so renaming a
        /// property means updating this list as well.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new [] { "DatePeriod", "InitiatorFilters", "OperationTypes", "FaceNames", "AvailabilityType", "ObjectMask", "MachineIdString", "DetailsMask", "InitiatorClientTypes"};
        }

        private string detailsMask;
        
        /// <summary>
        /// Attributes on the fields configure the selectors: initiator client types use a session
        /// client selector, availability type is filled from the slot machine availability
        /// dictionary, and operation types are limited to the GameMachine audit-log category.
        /// </summary>
        [SessionClientSelector(true)] 
        private SessionClientSelector initiatorClientTypes;
        
        private InitiatorFilters initiatorFilters;
       
        private FaceFilter faceNames;
        
        [DictionarySelector("DYID_SLOT_MACHINE_AVAILABILITY_TYPE", true)]
        private ListSelector availabilityType;
        
        private string objectMask;
        
        [AuditLogOperationSelector(AuditLogOperationCategory.GameMachine)]
        private AuditLogOperationSelector operationTypes;
        
        private BLBaseGUID machineId;
    }
}
