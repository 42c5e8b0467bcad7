/*
 * Creates a one-time authorization for a user and shows it in a form. The constructor fills a bean
 * with the server's user-type constants and the type's display name. Call shows the form over that
 * bean, picks the server method by user type and calls it asynchronously. PasswordCreated stores
 * the returned authorization info in the bean. It then calls the bean's UpdateGUIAfterLoading
 * callback, if one is set, with the success flag, which is the only way the result reaches the
 * form.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Reports.Common;
using ServerConstants = Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Common.Dictionaries;
using Com.Torsatra.ServiceManager.Utils;
namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Authorization
{
	internal class AuthorizationViaUserActionLogic
	{
		private readonly IServer server;
		private readonly AuthorizationViaUserBean bean;
		private readonly BLBaseGUID userId;
		/// <summary>
		/// No type and no id: Call picks the generic via-user method and sends no arguments.
		/// </summary>
		public AuthorizationViaUserActionLogic(IServer server) : this(server, null, null)
		{
		}
		public AuthorizationViaUserActionLogic(IServer server, BLBaseGUID userType, BLBaseGUID userId)
		{
			this.server = server;
			this.userId = userId;
			bean = new AuthorizationViaUserBean();
			bean.UserType = userType;
			bean.UserTypes = SessionDataCache.Instance[server].Constants.UserTypes;
			IDictionary<BLBaseGUID, string> dictionary = AllDictionaries.Instance.GetDictionary("DYID_USER_TYPE", server);
			// The display name stays null when the type is null or missing from the DYID_USER_TYPE
			// dictionary.
			if (userType != null && dictionary.ContainsKey(userType))
			{
				bean.UserTypeName = dictionary[userType];
			}
		}
		public void Call()
		{
			AuthorizationViaUserForm authorizationViaUserForm = new AuthorizationViaUserForm(bean);
			// The form is shown before the server call starts and sees the result only through the
			// bean.
			authorizationViaUserForm.Show();
			MethodId methodId;
			ServerConstants.BLUserTypes userTypes = bean.UserTypes;
			if (bean.UserType == null)
			{
				methodId = MethodIdCM.CREATE_TMP_AUTHORIZATION_VIA_USER;
			}
			else if (bean.UserType.Equals(userTypes.Agent))
			{
				methodId = MethodIdCM.CREATE_TMP_AUTHORIZATION_VIA_AGENT;
			}
			else if (bean.UserType.Equals(userTypes.Player))
			{
				methodId = MethodIdCM.CREATE_TMP_AUTHORIZATION_VIA_PLAYER;
			}
			else
			{
				// Types are compared with Equals against the server constants; any type other than
				// Agent, Player or Webmaster throws TorsatraException.
				if (!bean.UserType.Equals(userTypes.Webmaster))
				{
					throw new TorsatraException("Unsupported user type: " + bean.UserType);
				}
				methodId = MethodIdCM.CREATE_TMP_AUTHORIZATION_VIA_AFFILIATE;
			}
			// A null userId sends no arguments; otherwise the id is the single argument.
			object[] args = ((userId == null) ? new object[0] : new object[1] { userId });
			SimplifiedServiceCall.AsyncCall(methodId, server, args, PasswordCreated);
		}
		private void PasswordCreated(object sender, AsyncCallEventArgs eventArgs)
		{
			if (eventArgs.IsLoaded)
			{
				// Set only on success; on failure AuthorizationInfo keeps its previous value and
				// the callback still gets false.
				bean.AuthorizationInfo = CollectionUtils.GetFirstElement<BLOneTimeAuthorizationInfo>(eventArgs.Objects);
			}
			if (bean.UpdateGUIAfterLoading != null)
			{
				bean.UpdateGUIAfterLoading(eventArgs.IsLoaded);
			}
		}
	}
}
