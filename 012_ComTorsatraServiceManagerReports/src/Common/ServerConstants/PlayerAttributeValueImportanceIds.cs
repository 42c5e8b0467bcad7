/*
 * Wraps the four player attribute value importance identifiers from a
 * TPlayerAttributeValueImportance as read-only BLBaseGUID properties, each constructed once in the
 * constructor with 0 as the first argument.
 */
using BizLogic = Com.Torsatra.ServiceManager.BizLogic;
using TransportLayer = Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;

/// <summary>
/// Id неймспейса PlayerAttributeValueImportance
/// </summary>
public class PlayerAttributeValueImportanceIds
{
	/// <summary>
	/// Normal here is read from a different transport type than Normal in
	/// PlayerAttributeImportanceIds, so the two are not interchangeable.
	/// </summary>
	public PlayerAttributeValueImportanceIds(TransportLayer.TPlayerAttributeValueImportance transport)
	{
		Alert = new BizLogic.BLBaseGUID(0, transport.ALERT);
		Major = new BizLogic.BLBaseGUID(0, transport.MAJOR);
		Minor = new BizLogic.BLBaseGUID(0, transport.MINOR);
		Normal = new BizLogic.BLBaseGUID(0, transport.NORMAL);
	}

	public BizLogic.BLBaseGUID Alert { get; }

	public BizLogic.BLBaseGUID Major { get; }

	public BizLogic.BLBaseGUID Minor { get; }

	public BizLogic.BLBaseGUID Normal { get; }
}
