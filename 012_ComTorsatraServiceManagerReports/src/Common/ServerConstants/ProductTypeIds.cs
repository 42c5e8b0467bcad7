/*
 * Wraps the two product type identifiers from a TProductTypes as read-only BLBaseGUID properties,
 * built in the constructor.
 */
using BizLogic = Com.Torsatra.ServiceManager.BizLogic;
using TransportLayer = Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;

/// <summary>
/// Id неймспейса TProductTypes
/// </summary>
public class ProductTypeIds
{
	/// <summary>
	/// Dia here is read from TProductTypes and is unrelated to Dia in PriceTypeIds.
	/// </summary>
	public ProductTypeIds(TransportLayer.TProductTypes transport)
	{
		Clc = new BizLogic.BLBaseGUID(0, transport.CLC);
		Dia = new BizLogic.BLBaseGUID(0, transport.DIA);
	}

	public BizLogic.BLBaseGUID Clc { get; }

	public BizLogic.BLBaseGUID Dia { get; }
}
