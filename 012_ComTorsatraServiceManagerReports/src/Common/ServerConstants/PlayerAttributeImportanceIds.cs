/*
 * Wraps the two player attribute importance identifiers from a TPlayerAttributeImportance as
 * read-only BLBaseGUID properties, built once in the constructor.
 */
using BizLogic = Com.Torsatra.ServiceManager.BizLogic;
using TransportLayer = Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;

/// <summary>
/// Id неймспейса PlayerAttributeImportance
/// </summary>
public class PlayerAttributeImportanceIds
{
	/// <summary>
	/// Normal here comes from TPlayerAttributeImportance and is a separate object from Normal in
	/// PlayerAttributeValueImportanceIds.
	/// </summary>
	public PlayerAttributeImportanceIds(TransportLayer.TPlayerAttributeImportance transport)
	{
		Important = new BizLogic.BLBaseGUID(0, transport.IMPORTANT);
		Normal = new BizLogic.BLBaseGUID(0, transport.NORMAL);
	}

	public BizLogic.BLBaseGUID Important { get; }

	public BizLogic.BLBaseGUID Normal { get; }
}
