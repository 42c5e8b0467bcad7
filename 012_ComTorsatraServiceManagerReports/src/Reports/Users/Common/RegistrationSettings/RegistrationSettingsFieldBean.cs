/*
 * View-side copy of one registration field, built by Init in the action logic and bound by the
 * editing windows. Its statuses are combo items so a view can show and change them; for agents and
 * webmasters Save copies their Key back into the field with the same Name. The ranges arrive as
 * the field's read-only collections, and the email confirmation pair may be null.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.RegistrationSettings
{
    class RegistrationSettingsFieldBean
    {
        /// <summary>
        /// Ties this bean to its RegistrationSettingsField; Save uses it as the key into
        /// RegistrationFields.
        /// </summary>
        private readonly string name;

        private ComboDictionaryItem<BLBaseGUID> profileStatus;
        /// <summary>
        /// A combo item built from a status id and the status dictionary; only its Key is read back
        /// on save.
        /// </summary>
        private ComboDictionaryItem<BLBaseGUID> registrationStatus;

        /// <summary>
        /// Set to the inverse of the field's changeable flag.
        /// </summary>
        private bool isReadOnly;

        private ICollection<BLBaseGUID> profileStatusesRange;
        private ICollection<BLBaseGUID> registrationStatusesRange;
        /// <summary>
        /// The email confirmation ranges are passed through as given and can be null when the
        /// field's lists were null.
        /// </summary>
        private ICollection<BLBaseGUID> profileStatusesRangeForEmailConfirmation;
        private ICollection<BLBaseGUID> registrationStatusesRangeForEmailConfirmation;
     
        public RegistrationSettingsFieldBean(string name)
        {
            this.name = name;
        }

        public string Name { get { return name; } }

        public ComboDictionaryItem<BLBaseGUID> RegistrationStatus { get { return registrationStatus; } set { registrationStatus = value; } }

        public ComboDictionaryItem<BLBaseGUID> ProfileStatus { get { return profileStatus; } set { profileStatus = value; } }

        public bool IsReadOnly { get { return isReadOnly; } set { isReadOnly = value; } }

        public ICollection<BLBaseGUID> ProfileStatusesRange { get { return profileStatusesRange; } set { profileStatusesRange = value; } }

        public ICollection<BLBaseGUID> RegistrationStatusesRange { get { return registrationStatusesRange; } set { registrationStatusesRange = value; } }

        public ICollection<BLBaseGUID> ProfileStatusesRangeForEmailConfirmation
        {
            get
            {
                return profileStatusesRangeForEmailConfirmation;
            }
            set
            {
                profileStatusesRangeForEmailConfirmation = value;
            }
        }
        public ICollection<BLBaseGUID> RegistrationStatusesRangeForEmailConfirmation
        {
            get
            {
                return registrationStatusesRangeForEmailConfirmation;
            }
            set
            {
                registrationStatusesRangeForEmailConfirmation = value;
            }
        }
    }
}
