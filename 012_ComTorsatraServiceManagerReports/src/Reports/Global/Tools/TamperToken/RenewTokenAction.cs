/*
 * Offers a single-selection action that renews a tamper token by running the renew logic against
 * the current report context; it is enabled only for tokens in certain states.
 */
#region

using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.ReportsBase;

#endregion

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.TamperToken;

internal class RenewTokenAction : SingleSelectionAction
{
	#region Implementation

	protected override void Execute (
		BLBase                  selectedTamperObject,
		IController             controller
	)
	{
		// The selection is cast to BLTamperToken, so this action expects only tamper tokens to be
		// selected.
		new RenewTokenActionLogic ((BLTamperToken)selectedTamperObject,
			controller.CurrentReportContext ).Call ();
	}

	protected override void Execute ( BLBase selectedObject )
	{
	}

	public override string GetCaption ()
	{
		return "Renew token";
	}

	protected override string Permission
	{
		get { return "Renew TamperToken"; }
	}

	/// <summary>
	/// Statuses come from the constants cached for the token's own server; only Active and
	/// CannotObtainNewTokenActive return true, and any other status disables the action.
	/// </summary>
	protected override bool CheckState ( BLBase selectedObject )
	{
		var tampToken      = (BLTamperToken)selectedObject;
		var tamperStatuses = SessionDataCache.Instance[tampToken.Server].Constants.TamperTokenStatuses;
		var status         = (BLBaseGUID)tampToken.Status.Selected;
		return status.Equals ( tamperStatuses.Active ) 
		       || status.Equals ( tamperStatuses.CannotObtainNewTokenActive );
	}
		#endregion
}
