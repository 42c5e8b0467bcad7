/*
 * Ties the RENEW_TAMPER_TOKEN server method to a token, passing the base logic a localized caption
 * and the report context that the call runs in.
 */
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.ReportsBase;
using static Com.Torsatra.ServiceManager.CommManagers.MethodIdCM;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.TamperToken;

internal class RenewTokenActionLogic : BaseTamperTokenActionLogic
{
	public RenewTokenActionLogic ( BLTamperToken tamperToken,
				   IReportContext reportContext ) :
		base ( tamperToken, Resources.RENEW_TOKEN, RENEW_TAMPER_TOKEN, reportContext )
	{ }
}
