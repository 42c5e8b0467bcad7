/*
 * Extends the Iovation device row with a face value and a link to the player, both read from the
 * same transport record the base constructor reads. GetOrderProperties puts Face and PlayerLink
 * first and omits the inherited PlayerLogin, since the login text already appears in the link.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Sucpicious.Iovation;

[ClassVersion("1.1")]
internal class BLIovationDevicesList : BLPlayerIovationDevicesList
{
	private readonly string face;

	private readonly PlayerExplorerLink playerLogin;

	[CommonCategory]
	[DisplayText("Face")]
	public string Face => face;

	[CommonCategory]
	[DisplayText("Player login")]
	[ShowLinkButton]
	public PlayerExplorerLink PlayerLink => playerLogin;

	public BLIovationDevicesList(TPlayerIovationDevice transport, IServer server)
		: base(transport, server)
	{
		face = TLConverter.PrepareString(transport.face);
		// The player GUID is resolved against the server before it is paired with the prepared
		// login text to form the explorer link.
		BLGUID guid = TLConverter.GetGUID(server, transport.playerId);
		string loginName = TLConverter.PrepareString(transport.loginName);
		playerLogin = new PlayerExplorerLink(guid, loginName, true);
	}

	public override string GetCaption()
	{
		return "Iovation device";
	}

	public override string[] GetOrderProperties()
	{
		return new string[4] { "Face", "PlayerLink", "DeviceId", "LastUsed" };
	}

	protected BLIovationDevicesList()
	{
	}
}
