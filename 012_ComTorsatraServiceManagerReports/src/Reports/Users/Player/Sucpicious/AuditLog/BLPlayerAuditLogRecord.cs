/*
 * Adapts a base audit-log record for the player audit-log report by adding an object-name column
 * and an adjusted initiator link. The constructor reads InitiatorLink, ObjectLink, Initiator and
 * AuditLogObject straight after the base constructor, so it relies on the base having filled them.
 */
using System;

using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.AuditLog;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Attributes;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Sucpicious.AuditLog
{
  [ClassVersion("1.3")]
  internal class BLPlayerAuditLogRecord : BLAuditLogRecord
  {
    #region Properties

    [DisplayText("Object")]
    [CommonCategory]
    public string Player { get; }

    [DisplayText("Initiator")]
    [ShowLinkButton("INITIATOR_LINK")]
    [CommonCategory]
    [MemoString]
    public LinkValue PlayerInitiatorLink { get; }

    #endregion
    #region Constructors

    protected BLPlayerAuditLogRecord()
    {
    }

    protected BLPlayerAuditLogRecord(TAuditLogRecord transport, IServer server) : base(transport, server)
    {
      var initiatorTypes = Constants.InitiatorTypes;
      // && binds tighter than ||, so the null check guards only the admin test. When a player acts
      // on its own record (initiator link value equals object link value), or the initiator is an
      // admin, the link is rebuilt from the same value with false as its second argument.
      // Otherwise the base link is reused as is.
      if (InitiatorLink.Value.Equals(ObjectLink.Value) || Initiator != null && initiatorTypes.Admin.Equals(Initiator.Type))
      {
        PlayerInitiatorLink = new LinkValue(InitiatorLink.Value, false);
      }
      else
      {
        PlayerInitiatorLink = InitiatorLink;
      }

      Player = AuditLogObject.ObjectName;
    }

    #endregion

    #region Public Methods

    public override string GetCaption()
    {
      return "Audit Log";
    }

    public override string[] GetOrderProperties()
    {
      return new[] { "Date", "Player", "PlayerInitiatorLink", "OperationType", "Details", "InitiatorDetails" };
    }

    #endregion
  }
}
