/*
 * Wraps the three price type identifiers from a TPriceTypes as read-only BLBaseGUID properties,
 * built once in the constructor.
 */
using BizLogic = Com.Torsatra.ServiceManager.BizLogic;
using TransportLayer = Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;

/// <summary>
/// Id неймспейса TPriceType
/// </summary>
public class PriceTypeIds
{
	/// <summary>
	/// Dia here is read from TPriceTypes and is a separate object from Dia in ProductTypeIds.
	/// </summary>
	public PriceTypeIds(TransportLayer.TPriceTypes transport)
	{
		Dia = new BizLogic.BLBaseGUID(0, transport.DIA);
		AppStore = new BizLogic.BLBaseGUID(0, transport.APP_STORE);
		PlayStore = new BizLogic.BLBaseGUID(0, transport.PLAY_STORE);
	}

	public BizLogic.BLBaseGUID Dia { get; }

	public BizLogic.BLBaseGUID AppStore { get; }

	public BizLogic.BLBaseGUID PlayStore { get; }
}
