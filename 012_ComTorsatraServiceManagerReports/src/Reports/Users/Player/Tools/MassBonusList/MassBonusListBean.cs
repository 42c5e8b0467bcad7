/*
 * Holds the state shared by MassBonusListActionLogic and MassBonusListForm: the two email flags,
 * the chosen template, the template view model, and the callbacks through which the logic reports
 * its results to the form.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.Templates.TemplatesList;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Tools.MassBonusList
{
	class MassBonusListBean : BonusSettingsBean
	{
		public bool TemplateEnabled
		{
			get;
			set;
		}

		/// <summary>
		/// Null when the mail template checkbox is off; Save copies this value onto the filter.
		/// </summary>
		public BizLogic.BLBaseGUID SelectedTemplateId
		{
			get;
			set;
		}

		public bool EmailNotificationEnabled
		{
			get;
			set;
		}

		public MessageTemplatesViewModel MessageTemplatesViewModel
		{
			get;
			set;
		}

		/// <summary>
		/// Assigned by the form and invoked with the IsLoaded flag of the asynchronous send; true
		/// closes the dialog.
		/// </summary>
		public System.Action<bool> OnSave;
		public System.Action<bool> OnTemplatesLoading;
	}
}
