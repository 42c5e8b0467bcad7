/*
 * View model for one registration field row. It exposes the field's group, its name and two status
 * selections, registration and profile, each with its own list of allowed choices. Statuses arrive
 * as ids, are turned into enum values through a converter built from the bean's status map, and
 * are turned back into ids on read. The profile choices depend on the registration status: when
 * registration is Required, Optional is dropped from the profile list. A profile status of
 * Optional is then raised to Required when that choice exists. Subclasses can supply other ranges
 * and react to status changes.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Items;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.RegistrationSettings.View
{
	class ProfileFieldViewModel : BaseViewModel
	{
		readonly FieldGroup group;
		/// <summary>
		/// Protected so that subclasses can read their alternative status ranges from it.
		/// </summary>
		protected readonly RegistrationSettingsField field;
		readonly RegistrationSettingsBean bean;
		readonly FieldStatusEnumConverter converter;
		FieldStatus registrationStatus;
		ObservableCollection<ItemViewModel<FieldStatus>> profileStatusList;
		FieldStatus profileStatus;
		ObservableCollection<ItemViewModel<FieldStatus>> registrationStatusList;

		public ProfileFieldViewModel(FieldGroup group, RegistrationSettingsField field, RegistrationSettingsBean bean)
		{
			this.group = group;
			this.field = field;
			this.bean = bean;

			converter = new FieldStatusEnumConverter(bean.RegistrationFieldStatus);

			RegistrationStatusList = CreateRegistrationStatusList(field.RegistrationStatusesRange);
			// This setter may already run the virtual OnRegistrationStatusChanged before a
			// subclass constructor body runs; for example, the phone view model's messenger is
			// still null then. The profile list built below replaces whatever that call produced.
			RegistrationStatus = converter.CreateEnum(field.RegistrationStatus);

			// Built after RegistrationStatus is set, because the builder drops Optional when
			// registration is Required.
			ProfileStatusList = CreateProfileStatusList(field.ProfileStatusesRange);
			ProfileStatus = converter.CreateEnum(field.ProfileStatus);

			IsReadOnly = !field.IsChangeable;
		}

		public int GroupIndex => group.Index;

		public string GroupName => group.Name;

		public string Name => this.field.Name;

		public ObservableCollection<ItemViewModel<FieldStatus>> RegistrationStatusList
		{
			get => registrationStatusList;
			set => SetPropertyValue(ref registrationStatusList, value);
		}

		public FieldStatus RegistrationStatus
		{
			get => registrationStatus;
			set
			{
				// The change hook runs only when SetPropertyValue reports a change, so
				// re-selecting the same status does not rebuild the profile list.
				if (SetPropertyValue(ref registrationStatus, value))
				{
					OnRegistrationStatusChanged();
				}
			}
		}

		public BLBaseGUID RegistrationStatusId => converter.CreateId(RegistrationStatus);

		public ObservableCollection<ItemViewModel<FieldStatus>> ProfileStatusList
		{
			get => profileStatusList;
			set => SetPropertyValue(ref profileStatusList, value);
		}

		public FieldStatus ProfileStatus
		{
			get => profileStatus;
			set
			{
				if (SetPropertyValue(ref profileStatus, value))
				{
					OnProfileStatusChanged();
				}
			}
		}

		public BLBaseGUID ProfileStatusId => converter.CreateId(ProfileStatus);

		/// <summary>
		/// Virtual so that subclasses can swap in other ranges when the lists are rebuilt after
		/// construction.
		/// </summary>
		protected virtual ObservableCollection<ItemViewModel<FieldStatus>> CreateRegistrationStatusList()
		{
			return CreateRegistrationStatusList(field.RegistrationStatusesRange);
		}

		protected virtual ObservableCollection<ItemViewModel<FieldStatus>> CreateProfileStatusList()
		{
			return CreateProfileStatusList(field.ProfileStatusesRange);
		}

		protected ObservableCollection<ItemViewModel<FieldStatus>> CreateRegistrationStatusList(
			IEnumerable<BLBaseGUID> registrationStatusIds)
		{
			var registrationStatusDictionary = bean.RegistrationStatusDictionary;
			// Allowed ids become enum values, and the bean's full status map is copied and
			// filtered down to those values to form the combo items.
			var fieldStatues = registrationStatusIds.Select(converter.CreateEnum).ToList();
			var filteredRegistrationStatusDictionary = converter.ConvertDictionary(registrationStatusDictionary.ToDictionary(pair => pair.Key, pair => pair.Value),
			                                                                       fieldStatues);
			return ComboUtils.GetItemViewModels(filteredRegistrationStatusDictionary);
		}

		protected ObservableCollection<ItemViewModel<FieldStatus>> CreateProfileStatusList(
			IEnumerable<BLBaseGUID> profileStatusIds)
		{
			var profileStatusDictionary = bean.ProfileStatusDictionary;
			var fieldStatues = profileStatusIds.Select(converter.CreateEnum).ToList();

			// Example: with registration Required and a range of Optional and Required, only
			// Required is offered for the profile.
			if (RegistrationStatus == FieldStatus.Required)
			{
				fieldStatues.Remove(FieldStatus.Optional);
			}

			var filteredProfileStatusDictionary = converter.ConvertDictionary(profileStatusDictionary.ToDictionary(pair => pair.Key, pair => pair.Value),
			                                                                  fieldStatues);
			return ComboUtils.GetItemViewModels(filteredProfileStatusDictionary);
		}

		protected virtual void OnRegistrationStatusChanged()
		{
			// Uses the virtual overload, so a subclass's alternative profile range applies here as
			// well.
			ProfileStatusList = CreateProfileStatusList();

			// Optional may no longer be offered. It is replaced only when Required is in the
			// rebuilt list, and that assignment triggers OnProfileStatusChanged.
			if (RegistrationStatus == FieldStatus.Required && ProfileStatus == FieldStatus.Optional)
			{
				if (ProfileStatusList.Select(vm => vm.Key).Contains(FieldStatus.Required))
				{
					ProfileStatus = FieldStatus.Required;
				}
			}
		}

		/// <summary>
		/// An empty hook for subclasses; the phone field overrides it.
		/// </summary>
		protected virtual void OnProfileStatusChanged()
		{
		}
	}
}
