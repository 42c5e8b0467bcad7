/*
 * Editable avatar pack entity holding a name, status, schedule and avatar list. Every constructor
 * goes through the private one, which stores the schedule and creates the empty list. The id
 * constructor also requires a non-null id. The Name and Schedule setters reject null, and Name
 * also rejects blank text. The id constructor writes the name field directly, so that text is not
 * checked.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using NodaTime;
using System;
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Avatars.Pack
{
    public class AvatarsPack : Entity
    {
        private string name;

        private readonly List<AvatarContent> avatars;
        private AvatarsPackSchedule schedule;

        public AvatarsPack(BLBaseGUID id, AvatarsPackStatus status, string name, AvatarsPackSchedule schedule) : this(
            schedule)
        {
            // A null id throws ArgumentNullException.
            this.Id = id ?? throw new ArgumentNullException();
            this.Status = status;
            this.name = name;
        }

        public AvatarsPack(string name, AvatarsPackSchedule schedule) : this(schedule)
        {
            // Goes through the Name setter, so a null or whitespace name throws; Id and Status
            // keep their defaults.
            this.Name = name;
        }

        private AvatarsPack(AvatarsPackSchedule schedule)
        {
            this.Schedule = schedule;
            this.avatars = new List<AvatarContent>();
        }

        public string Name
        {
            get => this.name;
            set => this.name = value switch
            {
                null => throw new ArgumentNullException(),
                _ when string.IsNullOrWhiteSpace(value) => throw new ArgumentException(),
                _ => value
            };
        }

        public AvatarsPackStatus Status { get; }

        public AvatarsPackSchedule Schedule
        {
            get => this.schedule;
            set => this.schedule = value ?? throw new ArgumentNullException();
        }

        /// <summary>
        /// AsReadOnly wraps the same list, so later SetAvatars calls show through a view returned
        /// earlier.
        /// </summary>
        public IReadOnlyList<AvatarContent> Avatars => this.avatars.AsReadOnly();

        public void SetAvatars(IEnumerable<AvatarContent> avatars)
        {
            // The list is replaced wholesale; passing null just empties it.
            this.avatars.Clear();
            if (avatars is not null)
            {
                this.avatars.AddRange(avatars);
            }
        }
    }
}
