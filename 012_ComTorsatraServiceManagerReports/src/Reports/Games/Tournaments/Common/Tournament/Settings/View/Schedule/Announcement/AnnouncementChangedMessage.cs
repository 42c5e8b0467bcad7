/*
 * Read-only message carrying announcement state: a validity flag, the announce period and the
 * registration period.
 */
using System;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.Schedule.Announcement
{
    internal class AnnouncementChangedMessage
    {
        /// <summary>
        /// Leaves IsValid false and AnnouncePeriod at TimeSpan.Zero, so only RegistrationPeriod
        /// carries a value.
        /// </summary>
        public AnnouncementChangedMessage(TimeSpan registrationPeriod)
        {
            RegistrationPeriod = registrationPeriod;
        }

        public AnnouncementChangedMessage(bool isValid, TimeSpan announcePeriod, TimeSpan registrationPeriod)
        {
            IsValid = isValid;
            AnnouncePeriod = announcePeriod;
            RegistrationPeriod = registrationPeriod;
        }

        public bool IsValid { get; }

        public TimeSpan AnnouncePeriod { get; }

        public TimeSpan RegistrationPeriod { get; }
    }
}
