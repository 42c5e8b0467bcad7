/*
 * Turns a transport object's audit-log operation categories into eight get-only BLBaseGUID
 * properties. Each property is built once in the constructor from the matching transport field,
 * with 0 as the first argument.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
  public class BLAuditLogOperationCategory
  {
    /// <summary>
    /// Reads every category from transport once. A null transport throws a NullReferenceException
    /// at the first field read.
    /// </summary>
    public BLAuditLogOperationCategory(TAuditLogOperationCategory transport)
    {
      Admin = new BLBaseGUID(0, transport.ADMIN);
      AdminRole = new BLBaseGUID(0, transport.ADMIN_ROLE);
      Cashier = new BLBaseGUID(0, transport.CASHIER);
      Clan = new BLBaseGUID(0, transport.CLAN);
      CompPoints = new BLBaseGUID(0, transport.COMP_POINTS);
      GameMachine = new BLBaseGUID(0, transport.GAME_MACHINE);
      Player = new BLBaseGUID(0, transport.PLAYER);
      Tournaments = new BLBaseGUID(0, transport.TOURNAMENTS);
    }

    public BLBaseGUID Admin { get; }
    public BLBaseGUID AdminRole { get; }
    public BLBaseGUID Cashier { get; }
    public BLBaseGUID Clan { get; }
    public BLBaseGUID CompPoints { get; }
    public BLBaseGUID GameMachine { get; }
    public BLBaseGUID Player { get; }
    public BLBaseGUID Tournaments { get; }
  }
}
