/*
 * View model for the email field only; the constructor rejects any other field. After
 * SetRequiredOnRegistration(true), both status lists are rebuilt from the email-confirmation
 * ranges. Otherwise they are rebuilt from the normal ranges that the base class uses.
 */
using System;
using System.Collections.ObjectModel;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Items;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.RegistrationSettings.View
{
	class EmailFieldViewModel : ProfileFieldViewModel
	{
		/// <summary>
		/// Stays false until SetRequiredOnRegistration is called. The base constructor passes the
		/// normal ranges explicitly, so construction never uses the confirmation ranges.
		/// </summary>
		bool isRequired;

		public EmailFieldViewModel(FieldGroup group, RegistrationSettingsField field, RegistrationSettingsBean bean) :
			base(group, field, bean)
		{
			if (!field.Name.Equals(bean.RegistrationFieldNames.Email))
			{
				throw new ArgumentException("Email field required", nameof(field));
			}
		}

		public void SetRequiredOnRegistration(bool isRequired)
		{
			this.isRequired = isRequired;

			// Assigning new lists raises change notifications, so bound combo boxes pick up the
			// new choices.
			RegistrationStatusList = CreateRegistrationStatusList();
			ProfileStatusList = CreateProfileStatusList();
		}

		protected override ObservableCollection<ItemViewModel<FieldStatus>> CreateRegistrationStatusList()
		{
			if (!isRequired)
			{
				return base.CreateRegistrationStatusList();
			}

			return CreateRegistrationStatusList(field.RegistrationStatusesRangeForEmailConfirmation);
		}

		protected override ObservableCollection<ItemViewModel<FieldStatus>> CreateProfileStatusList()
		{
			if (!isRequired)
			{
				return base.CreateProfileStatusList();
			}

			return CreateProfileStatusList(field.ProfileStatusesRangeForEmailConfirmation);
		}
	}
}
