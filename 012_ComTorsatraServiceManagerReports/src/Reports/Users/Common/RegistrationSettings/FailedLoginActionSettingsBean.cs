/*
 * Holds the data and callbacks that a failed-login action settings view works with: option sets,
 * action types, editability, an email-notification flag, a Face string and a documentation page
 * link. The four delegates are public fields, not properties, so each stays null until a caller
 * assigns it.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.FraudControl.FailedLogin;
using System;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.RegistrationSettings
{
	internal class FailedLoginActionSettingsBean
	{
		public BLOptions Options { get; set; }

		public BLFailedLoginActionTypes FailedLoginActionTypes { get; set; }

		public BLFailedLoginEditable FailedLoginEditable { get; set; }

		public bool EmailNotificationFeatureEnabled { get; set; }

		public string Face { get; set; }

		public WebDocPageUrl WebDocPageUrl { get; set; }

		public Action Save;

		public Action<bool> OnSave;

		public Action<BLBaseGUID> EditTemplate;

		public Action<bool> OnFailedLoginActionSettingsLoad;
	}
}
