/*
 * Holds one registration form field converted from its transport form: a fixed name and changeable
 * flag, editable registration and profile statuses, and fixed lists of allowed statuses. The
 * constructor converts each transport member through the converter helpers, and CreateTransport
 * converts back. Only the name, the two statuses and the changeable flag go back into the
 * transport object; the four status ranges are read here and never sent.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.TransportLayer;
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.RegistrationSettings
{
    class RegistrationSettingsField : ITransportable<TRegistrationField>
    {
        private readonly string name;
        private BLBaseGUID registrationStatus;
        private BLBaseGUID profileStatus;
        /// <summary>
        /// Fixed at construction; the action logic shows a field read-only when this is false.
        /// </summary>
        private readonly bool isChangeable;
        /// <summary>
        /// The ranges are kept as lists so the properties can hand out read-only wrappers instead
        /// of the lists themselves.
        /// </summary>
        private readonly List<BLBaseGUID> profileStatusesRange;
        private readonly List<BLBaseGUID> registrationStatusesRange;
        private readonly List<BLBaseGUID> profileStatusesRangeForEmailConfirmation;
        private readonly List<BLBaseGUID> registrationStatusesRangeForEmailConfirmation;

        public RegistrationSettingsField(TRegistrationField registrationField)
        {
            name = TLConverter.PrepareString(registrationField.name);
            registrationStatus = TLConverterBase.GetBaseGUID(registrationField.registrationStatus);
            profileStatus = TLConverterBase.GetBaseGUID(registrationField.profileStatus);
            isChangeable = registrationField.changeable;
            profileStatusesRange = TLConverterBase.GetGUIDsList(registrationField.profileStatusesRange);
            registrationStatusesRange = TLConverterBase.GetGUIDsList(registrationField.registrationStatusesRange);
            profileStatusesRangeForEmailConfirmation = TLConverterBase.GetGUIDsList(registrationField.profileStatusesRangeForEmailConfirmation);
            registrationStatusesRangeForEmailConfirmation = TLConverterBase.GetGUIDsList(registrationField.registrationStatusesRangeForEmailConfirmation);
        }

        public string Name { get { return name; } }

        /// <summary>
        /// The only mutable members; Save in the action logic writes the chosen combo keys into
        /// these two.
        /// </summary>
        public BLBaseGUID RegistrationStatus { get { return registrationStatus; } set { registrationStatus = value; } }

        public BLBaseGUID ProfileStatus { get { return profileStatus; } set { profileStatus = value; } }

        public bool IsChangeable { get { return isChangeable; } }

        /// <summary>
        /// Wraps the stored list on each call, so callers can read the allowed statuses but not
        /// change them.
        /// </summary>
        public ICollection<BLBaseGUID> ProfileStatusesRange { get { return profileStatusesRange.AsReadOnly(); } }

        public ICollection<BLBaseGUID> RegistrationStatusesRange { get { return registrationStatusesRange.AsReadOnly(); } }

        public ICollection<BLBaseGUID> ProfileStatusesRangeForEmailConfirmation
        {
            get
            {
                // When the converted email-confirmation list is null this returns null instead of
                // a wrapper, unlike the two plain ranges, which are always wrapped, so consumers
                // need to handle null.
                return profileStatusesRangeForEmailConfirmation?.AsReadOnly();
            }
        }


        public ICollection<BLBaseGUID> RegistrationStatusesRangeForEmailConfirmation
        {
            get
            {
                return registrationStatusesRangeForEmailConfirmation?.AsReadOnly();
            }
        }

        /// <summary>
        /// The name is sent back as stored, without PrepareString, while both statuses go through
        /// PrepareGuid.
        /// </summary>
        public TRegistrationField CreateTransport()
        {
            return new TRegistrationField()
            {
                name = name,
                registrationStatus = TLConverter.PrepareGuid(registrationStatus),
                profileStatus = TLConverter.PrepareGuid(profileStatus),
                changeable = isChangeable
            };
        }
    }
}
