/*
 * Extends a black-list record for the suspicious-player report with the player that the entry
 * matched. The base record is built from record.blackList and the player from record.player.
 * PlayerName shows that player's identify name ahead of the Date, Type and Value columns, which
 * are not declared here.
 */
using System;

using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.BlackList;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Sucpicious.BlackList
{
  internal class BLBlackListAnalizerRecord : BLBlackListRecord
  {
    #region Fields

    private readonly BLPlayer player;

    #endregion

    protected BLBlackListAnalizerRecord()
    {
    }

    public BLBlackListAnalizerRecord(TBlackListAnalizerRecord record, IServer server) : base(record.blackList, server)
    {
      player = new BLPlayer(record.player, server);
    }

    #region Public Methods

    [DisplayText("Player")]
    [CommonCategory]
    public string PlayerName => player.IdentifyName;

    public override string[] GetOrderProperties()
    {
      return new[] { "PlayerName", "Date", "Type", "Value" };
    }

    #endregion
  }
}
