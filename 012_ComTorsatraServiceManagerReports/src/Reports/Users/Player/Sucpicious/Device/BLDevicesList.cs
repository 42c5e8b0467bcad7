/*
 * Extends the player device list with the device's face value and a link to the player who logged
 * in from it. The constructor first lets the base class consume the transport, then converts the
 * face, player id and login name, and builds PlayerLink from the last two. GetOrderProperties
 * places these two columns among ShortId, DeviceId, LastUsed, Client, OperatingSystem and
 * UserAgent, none of which are declared here.
 */
using System;

using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Sucpicious.Device
{
  [ClassVersion("1.2")]
  internal class BLDevicesList : BLPlayerDevicesList
  {
    #region Constructors
    protected BLDevicesList()
    {
    }

    public BLDevicesList(TPlayerLoginDevice transport, IServer server) : base(transport, server)
    {
      Face = TLConverter.PrepareString(transport.face);
      // The player id is resolved through the given server, and together with the prepared login
      // name it builds the player link.
      var playerId = TLConverter.GetGUID(server, transport.playerId);
      var loginName = TLConverter.PrepareString(transport.loginName);
      PlayerLink = new PlayerExplorerLink(playerId, loginName, true);
    }
    #endregion

    #region Public Properties
    [DisplayText("Face")]
    [CommonCategory]
    public string Face { get; }

    [DisplayText("Player")]
    [ShowLinkButton]
    [CommonCategory]
    public PlayerExplorerLink PlayerLink { get; }
    #endregion

    #region Public Methods
    public override string GetCaption()
    {
      return "Devices list";
    }

    public override string[] GetOrderProperties()
    {
      return new[] { "Face", "ShortId", "PlayerLink", "DeviceId", "LastUsed", "Client", "OperatingSystem", "UserAgent" };
    }
    #endregion
  }
}
