/*
 * Collects the audit-log report criteria for players: a date period with time, initiator filters,
 * operation types from the player, game machine and clan categories, initiator client types and a
 * details mask. DatePeriod reads and writes the inherited ReportPeriodWithTime instead of a field
 * of its own. GetTransport converts each selection into a TPlayerAuditLogFilter, adds the
 * inherited Ids as player guids, and then passes the result to InitFilter. GetOrderProperties
 * lists the properties in their display order.
 */
using System;
using System.Runtime.Serialization;

using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.AuditLog;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Attributes;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters.Initiator;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;



namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Sucpicious.AuditLog
{

  [Paging]
  [Serializable]
  [ClassVersion("1.3")]
  internal class BLPlayerAuditLogFilter : BLRepPeriodWithTimeFilter
  {
    #region Fields

    [SessionClientSelector(true)]
    private SessionClientSelector initiatorClientTypes;

    private InitiatorFilters initiatorFilters;

    [AuditLogOperationSelector(AuditLogOperationCategory.Player, AuditLogOperationCategory.GameMachine, AuditLogOperationCategory.Clan)]
    private AuditLogOperationSelector operations;

    #endregion

    /// <summary>
    /// There is no backing field here, so setting this property replaces the inherited period
    /// directly.
    /// </summary>
    [FilterCategory]
    [DisplayText("Date period")]
    public BLDateTimeRange DatePeriod
    {
      get { return ReportPeriodWithTime; }
      set { ReportPeriodWithTime = value; }
    }

    /// <summary>
    /// The initiator can be any of six types: admin, player, agent, affiliate, remote system and
    /// system.
    /// </summary>
    [FilterCategory]
    [DisplayText("Initiator")]
    [InitiatorTypes(InitiatorType.Admin,
                    InitiatorType.Player,
                    InitiatorType.Agent,
                    InitiatorType.Affiliate,
                    InitiatorType.RemoteSystem,
                    InitiatorType.System)]
    [EditMaskString(EditMaskKeys.FilterString)]
    public InitiatorFilters InitiatorFilters
    {
      get => initiatorFilters;
      set => initiatorFilters = value;
    }

    [FilterCategory]
    [DisplayText("Operation")]
    public AuditLogOperationSelector Operations
    {
      get => operations;
      set => operations = value;
    }

    [FilterCategory]
    [DisplayText("Initiator client")]
    public SessionClientSelector InitiatorClientTypes
    {
      get => initiatorClientTypes;
      set => initiatorClientTypes = value;
    }

    [FilterCategory]
    [DisplayText("Operation details")]
    [EditMaskString(EditMaskKeys.TextString)]
    public string Details { get; set; }

    #region Constructors

    protected BLPlayerAuditLogFilter()
    {
    }

    /// <summary>
    /// This constructor is public, unlike the other two, so the filter can be created directly from
    /// a server.
    /// </summary>
    public BLPlayerAuditLogFilter(IServer server) : base(server)
    {
    }

    #region Serialization

    protected BLPlayerAuditLogFilter(SerializationInfo si, StreamingContext ctx) : base(si, ctx)
    {
    }

    #endregion

    #endregion

    #region Public Methods

    public override object GetTransport()
    {
      // GetSelectedIds is called on initiatorClientTypes and operations with no check, so both
      // selectors must be set. ConvertInitiatorFilters and Ids are not declared in this class. Ids
      // becomes playerGuids.
      var filter = new TPlayerAuditLogFilter
                   {
                     initiatorClientTypes = TLConverter.PrepareGUIDArray(initiatorClientTypes.GetSelectedIds()),
                     initiators           = ConvertInitiatorFilters(InitiatorFilters),
                     operations           = TLConverter.PrepareGUIDArray(operations.GetSelectedIds()),
                     playerGuids          = TLConverter.PrepareGUIDArray(Ids),
                     detailsMask          = TLConverter.PrepareString(Details)
                   };

      InitFilter(filter);

      return filter;
    }

    public override string[] GetOrderProperties()
    {
      // Details comes before InitiatorClientTypes, so the display order differs from the
      // declaration order.
      return new[] { "DatePeriod", "InitiatorFilters", "Operations", "Details", "InitiatorClientTypes" };
    }

    #endregion
  }
}
