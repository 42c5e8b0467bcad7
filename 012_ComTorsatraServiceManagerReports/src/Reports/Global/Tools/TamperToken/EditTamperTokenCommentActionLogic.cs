/*
 * Ties the server method that sets a tamper token's comment to a selected token, passing the base
 * logic the token, a fixed caption and a true flag.
 */
#region

using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;

#endregion

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.TamperToken;

internal class EditTamperTokenCommentActionLogic : BaseTamperTokenActionLogic
{
	/// <summary>
	/// Caption handed to the base constructor together with the SET_TAMPER_TOKEN_COMMENT method id.
	/// </summary>
	private const string EDIT_COMMENT_FOR_TOKEN = "Edit Comment for Token";

	public EditTamperTokenCommentActionLogic (BLTamperToken tamperToken) :
		base (tamperToken, EDIT_COMMENT_FOR_TOKEN, MethodIdCM.SET_TAMPER_TOKEN_COMMENT, true)
	{ }
}
