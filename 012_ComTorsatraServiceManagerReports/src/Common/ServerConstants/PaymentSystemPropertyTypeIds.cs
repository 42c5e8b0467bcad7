/*
 * Converts the three payment system property type identifiers of a TPaymentSystemPropertyTypes
 * into BLBaseGUID values, built once in the constructor and exposed read-only.
 */
using BizLogic = Com.Torsatra.ServiceManager.BizLogic;
using TransportLayer = Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;

/// <summary>
/// Id неймспейса PaymentSystemPropertyType
/// </summary>
public class PaymentSystemPropertyTypeIds
{
	public PaymentSystemPropertyTypeIds(TransportLayer.TPaymentSystemPropertyTypes propertyTypes)
	{
		ComboBox = new BizLogic.BLBaseGUID(0, propertyTypes.COMBOBOX);
		MultilineString = new BizLogic.BLBaseGUID(0, propertyTypes.MULTILINE_STRING);
		String = new BizLogic.BLBaseGUID(0, propertyTypes.STRING);
	}

	public BizLogic.BLBaseGUID ComboBox { get; }

	public BizLogic.BLBaseGUID MultilineString { get; }

	/// <summary>
	/// Inside this class the simple name String binds to this property rather than to
	/// System.String, so any code added here that needs the type must write string.
	/// </summary>
	public BizLogic.BLBaseGUID String { get; }
}
