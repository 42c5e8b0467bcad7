/*
 * Carries state between AdminActionLogic and the admin form: the logic fills the data properties
 * and the Save and ResetPassword delegates, while OnLoad and OnSave are invoked with each async
 * call's success flag.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Admin.Administrators
{
	internal class AdminBean
	{
		public bool FacesEnabled { get; set; }
		public IReadOnlyDictionary<string, IReadOnlyList<string>> FacesByDomains { get; set; }
		public Action Save;
		public Action ResetPassword;

		public OperationType OperationType { get; set; }
		public bool OnlyPersonalInfoEditable { get; set; }

		public BLAdminEditable Admin { get; set; }
		public IDictionary<BizLogic.BLBaseGUID, string> StatusesDictionary { get; set; }
		public BLAdminStatuses AdminStatuses { get; set; }

		public Action<bool> OnLoad;
		public Action<bool> OnSave;
		public bool EnableResetPassword { get; set; }
	}
}
