/*
 * Carries shared state between AuthorizationViaUserActionLogic and the authorization form. It
 * holds the user type and its display name, set at construction, and the user-type constants used
 * for comparisons. It also holds the authorization info filled in when the server replies.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common;
using ServerConstants = Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Authorization
{
	internal class AuthorizationViaUserBean
	{
		/// <summary>
		/// Invoked with the load success flag after the server replies; left unset, the reply only
		/// updates AuthorizationInfo.
		/// </summary>
		public BoolHandler UpdateGUIAfterLoading;
		private BLBaseGUID userType;
		public BLBaseGUID UserType
		{
			get
			{
				return userType;
			}
			set
			{
				userType = value;
			}
		}
		public ServerConstants.BLUserTypes UserTypes { get; set; }
		private string userTypeName;
		public string UserTypeName
		{
			get
			{
				return userTypeName;
			}
			set
			{
				userTypeName = value;
			}
		}
		private BLOneTimeAuthorizationInfo authorizationInfo;
		public BLOneTimeAuthorizationInfo AuthorizationInfo
		{
			get
			{
				return authorizationInfo;
			}
			set
			{
				authorizationInfo = value;
			}
		}
	}
}
