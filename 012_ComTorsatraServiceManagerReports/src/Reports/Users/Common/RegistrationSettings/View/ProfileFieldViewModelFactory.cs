/*
 * Builds the field view models for the registration settings screen. The constructor maps five
 * fixed groups, each with a sort index and a display name, to the bean's field names in display
 * order. Create walks those groups and yields a view model for each name present in the supplied
 * fields, skipping absent names. The email and phone names get their own view model types, with
 * only the phone one receiving the messenger; every other name gets the plain profile field view
 * model.
 */
using System.Collections.Generic;
using DevExpress.Mvvm;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.RegistrationSettings.View
{
	class ProfileFieldViewModelFactory
	{
		readonly RegistrationSettingsBean bean;
		/// <summary>
		/// Create yields groups in this dictionary's enumeration order. Each FieldGroup also
		/// carries an Index, exposed by the view models as GroupIndex.
		/// </summary>
		readonly Dictionary<FieldGroup, string[]> groups;

		public ProfileFieldViewModelFactory(RegistrationSettingsBean bean)
		{
			this.bean = bean;

			var names = bean.RegistrationFieldNames;

			// The order inside each array sets the field order within its group. A field whose
			// name appears in no array is never turned into a view model.
			groups = new Dictionary<FieldGroup, string[]>{
			                                             {
				                                             new FieldGroup(0, "Account info"),
				                                             new[]
				                                             {
					                                             names.Login,
					                                             names.NickName,
					                                             names.Password,
					                                             names.ConfirmPassword,
					                                             names.SecretQuestion
				                                             }
			                                             },
			                                             {
				                                             new FieldGroup(1, "Contacts"), new[]
				                                                                            {
					                                                                            names.Email,
					                                                                            names.Phone
				                                                                            }
			                                             },
			                                             {
				                                             new FieldGroup(2, "Personal info"),
				                                             new[]
				                                             {
					                                             names.Ssn,
					                                             names.FirstName,
					                                             names.LastName,
					                                             names.Birthday,
					                                             names.Sex
				                                             }
			                                             },
			                                             {
				                                             new FieldGroup(3, "Address info"),
				                                             new[]
				                                             {
					                                             names.Address,
					                                             names.City,
					                                             names.State,
					                                             names.Zip,
					                                             names.Country
				                                             }
			                                             },
			                                             {
				                                             new FieldGroup(4, "Account settings"),
				                                             new[]
				                                             {
					                                             names.PreferredCurrency,
					                                             names.ReceiveNews
				                                             }
			                                             }
		                                             };
		}

		/// <summary>
		/// This is a lazy iterator: nothing is built until it is enumerated, and each enumeration
		/// creates fresh view model instances.
		/// </summary>
		public IEnumerable<ProfileFieldViewModel> Create(IDictionary<string, RegistrationSettingsField> fields,
		                                                 IMessenger messenger)
		{
			foreach (var group in groups)
			{
				foreach (var fieldName in group.Value)
				{
					// Names missing from the supplied fields are skipped, so a group may yield
					// nothing.
					if (fields.ContainsKey(fieldName))
					{
						yield return CreateFieldViewModel(group.Key, fields[fieldName], messenger);
					}
				}
			}
		}

		ProfileFieldViewModel CreateFieldViewModel(FieldGroup group, RegistrationSettingsField field,
		                                           IMessenger messenger)
		{
			// These name checks match the ones in the email and phone view model constructors,
			// which throw on a mismatch, so both places must use the same names.
			if (field.Name.Equals(bean.RegistrationFieldNames.Email))
			{
				return new EmailFieldViewModel(group, field, bean);
			}

			if (field.Name.Equals(bean.RegistrationFieldNames.Phone))
			{
				// Only the phone view model takes the messenger, and it tolerates null.
				return new PhoneFieldViewModel(group, field, bean, messenger);
			}

			return new ProfileFieldViewModel(group, field, bean);
		}
	}
}
