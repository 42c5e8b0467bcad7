/*
 * View model for the phone field only. After either status changes, it broadcasts a marker message
 * through the messenger so that listeners can react. A null messenger simply skips the broadcast.
 */
using System;
using DevExpress.Mvvm;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.RegistrationSettings.View
{
	class PhoneFieldViewModel : ProfileFieldViewModel
	{
		readonly IMessenger messenger;

		public PhoneFieldViewModel(FieldGroup group, RegistrationSettingsField field, RegistrationSettingsBean bean, IMessenger messenger)
			: base(group, field, bean)
		{
			if (!field.Name.Equals(bean.RegistrationFieldNames.Phone))
			{
				throw new ArgumentException("Phone field required", nameof(field));
			}

			this.messenger = messenger;
		}

		protected override void OnRegistrationStatusChanged()
		{
			// The base runs first, so the profile list and status are already updated when
			// listeners hear the message.
			base.OnRegistrationStatusChanged();
			// A registration change that lifts the profile status to Required also triggers
			// OnProfileStatusChanged, so one edit can send two messages.
			messenger?.Send(new PhoneFieldStatusChangedMessage());
		}

		protected override void OnProfileStatusChanged()
		{
			base.OnProfileStatusChanged();
			messenger?.Send(new PhoneFieldStatusChangedMessage());
		}
	}
}
