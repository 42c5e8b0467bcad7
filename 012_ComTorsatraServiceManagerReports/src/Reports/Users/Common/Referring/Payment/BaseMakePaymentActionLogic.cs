/*
 * Drives a payment dialog for agents or webmasters through a PaymentBean that this logic and
 * PaymentForm share. The constructors create the bean and point its Save delegate at the
 * subclass's Save override. Call fills in the server's user types and the email-notification flag,
 * creates the form, and shows it. When notification is on, it also starts an asynchronous template
 * load. That load's completion fills bean.Templates and invokes the form's OnLoad callback.
 * PaymentCompleted passes a save result to the form's OnSave callback.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.DictionaryService;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.CommManagers.DictionaryService;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.Templates;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Referring.Payment {
	internal abstract class BaseMakePaymentActionLogic {
		protected readonly IServer server;
		protected readonly IDictionary<BLBaseGUID, string> users;
		protected readonly PaymentBean bean;
		private EmailTemplateRepository emailTemplateRepository;

		protected abstract void Save();

		/// <summary>
		/// Chains to the other constructor first, because bean is created there and must exist
		/// before bean.Users is assigned.
		/// </summary>
		protected BaseMakePaymentActionLogic(IDictionary<BLBaseGUID, string> users, BLBaseGUID userType, IServer server) : this(userType, server) {
			this.users = users;
			bean.Users = users.Values;
		}

		protected BaseMakePaymentActionLogic(BLBaseGUID userType, IServer server) {
			this.server = server;
			bean = new PaymentBean();
			bean.UserType = userType;
			// Only binds the delegate to the subclass override without running it, so PaymentForm
			// can trigger the save without knowing the subclass.
			bean.Save = Save;
		}

		public void Call() {
			var serverConstants = SessionDataCache.Instance[server].Constants;
			emailTemplateRepository = new(server);
			bean.UserTypes = serverConstants.UserTypes;
			// Notification is enabled only when the user holds the mailing-list permission and the
			// server has the email-notification feature.
			bean.EnableEmailNotification = PermissionsUtils.Check("Affiliate mailing list", server)
				&& FeatureManager.Instance.HasFeature(new Feature(FeatureKeys.EMAIL_NOTIFICATION), server, null);
			// The form is created before the template load starts, because its constructor sets
			// bean.OnLoad, which the load completion calls.
			var form = new PaymentForm(bean);
			if (bean.EnableEmailNotification) {
				var templateTypes = serverConstants.EmailTemplateTypes;
				BLBaseGUID mailType;
				// Agents get the agent autopayment template type and webmasters the webmaster one.
				// Any other type throws here, before form.Show, so no dialog appears.
				if (bean.UserTypes.Agent.Equals(bean.UserType)) {
					mailType = templateTypes.AutopaymentAgent;
				} else if (bean.UserTypes.Webmaster.Equals(bean.UserType)) {
					mailType = templateTypes.AutopaymentWebmaster;
				} else {
					throw new TorsatraException("Unsupported user type " + bean.UserType);
				}
				// The dialog is shown without waiting for this load. Its save button stays
				// disabled until the completion reaches OnLoad.
				emailTemplateRepository.GetMailTemplateItems(mailType).HandledContinueWith(EmailTemplatesLoadCompleted);
			}
			form.Show();
		}

		/// <summary>
		/// Templates are stored only when the load succeeded with at least one item. Otherwise an
		/// error is shown and bean.Templates is left untouched. OnLoad still runs with the load
		/// flag, so the form re-enables saving either way.
		/// </summary>
		private void EmailTemplatesLoadCompleted(DictionaryServiceResult<BLEntityItem> result) {
			if (result.IsLoaded && result.Objects != null && result.Objects.Count > 0) {
				// Maps each template Guid to its Name. A duplicate Guid makes ToDictionary throw.
				bean.Templates = result.Objects.ToDictionary(
					template => template.Guid,
					template => template.Name);
			} else {
				MessageHelper.ShowErrorMessage(Resources.NOT_LOADED_TEMPLATES);
			}
			if(bean.OnLoad != null) {
				bean.OnLoad(result.IsLoaded);
			}
		}

		/// <summary>
		/// Forwards the call's load flag to the form. True closes the dialog, and false re-enables
		/// the save button.
		/// </summary>
		protected void PaymentCompleted(object sender, AsyncCallEventArgs eventArgs) {
			if (bean.OnSave != null) {
				bean.OnSave(eventArgs.IsLoaded);
			}
		}
	}

	/// <summary>
	/// Holds the state both sides share. The logic fills in the user type, user types, users, the
	/// flag and the templates. The form writes Comment, TemplateId and IncludeAllSubAgents before
	/// invoking Save.
	/// </summary>
	internal class PaymentBean {
		private bool enableEmailNotification;
		private bool includeAllSubAgents;
		private bool reversePayment;
		private BLBaseGUID userType;
		private BLUserTypes userTypes;
		private string comment;
		private ICollection<string> users;
		private IDictionary<BLBaseGUID, string> templates;
		private BLBaseGUID templateId;

		/// <summary>
		/// Plain delegate fields. The logic sets Save, and the form sets OnLoad and OnSave.
		/// </summary>
		public BoolHandler OnLoad;
		public SimpleHandler Save;
		public BoolHandler OnSave;

		public bool EnableEmailNotification {
			get => enableEmailNotification;
			set => enableEmailNotification = value;
		}

		public bool IncludeAllSubAgents {
			get => includeAllSubAgents;
			set => includeAllSubAgents = value;
		}

		public bool ReversePayment {
			get => reversePayment;
			set => reversePayment = value;
		}

		public BLBaseGUID UserType {
			get => userType;
			set => userType = value;
		}

		public BLUserTypes UserTypes {
			get => userTypes;
			set => userTypes = value;
		}

		public string Comment {
			get => comment;
			set => comment = value;
		}

		public ICollection<string> Users {
			get => users;
			set => users = value;
		}

		public IDictionary<BLBaseGUID, string> Templates {
			get => templates;
			set => templates = value;
		}

		public BLBaseGUID TemplateId {
			get => templateId;
			set => templateId = value;
		}
	}
}
