/*
 * Backs the dialog that publishes one or more avatars packs at once. The constructor keeps only
 * the pack ids and takes the initial archive flag, archive date and time zone from an
 * AvatarsPackPublisher, which is seeded with a zone at the manager's current offset. Validation
 * checks the archive date against the injected clock in that zone. Save sends every id in a single
 * repository call, with an archive date only when archiving is on.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Validation;
using NodaTime;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.TimeZone;
using IClock = NodaTime.IClock;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Avatars.Pack.View
{
	public class PublishAvatarsPackViewModel : AsyncSaveViewModel
	{
		private readonly BLBaseGUID[] packIds;
		private readonly IClock clock;
		private readonly IAvatarsPackRepository repository;
		private readonly DateTimeZone timeZone;
		private bool isArchive;
		private LocalDateTime archiveDate;

		public PublishAvatarsPackViewModel(IReadOnlyCollection<AvatarsPack> packs, IClock clock,
			IAvatarsPackRepository repository)
		{
			this.repository = repository;
			this.clock = clock;

			packIds = packs.Select(pack => pack.Id).ToArray();
			SelectedCount = packs.Count;

			var offset = Offset.FromTimeSpan(TimeZoneManager.Instance.Offset);
			// The zone used afterwards is the one the publisher returns, not necessarily this
			// fixed-offset zone.
			var publisher = new AvatarsPackPublisher(packs, clock, DateTimeZone.ForOffset(offset));
			IsArchive = publisher.IsArchive;
			ArchiveDate = publisher.ArchiveDate;
			timeZone = publisher.TimeZone;
			TimeZoneName = timeZone.GetShortName();
		}

		public int SelectedCount { get; }

		public bool SinglePack => SelectedCount == 1;

		public bool IsArchive
		{
			get => isArchive;
			set
			{
				if (SetPropertyValue(ref isArchive, value))
					Validate(nameof(ArchiveDate));
			}
		}

		public LocalDateTime ArchiveDate
		{
			get => archiveDate;
			set => SetPropertyValue(ref archiveDate, value);
		}

		public string TimeZoneName { get; }

		protected override IEnumerable<ValidationError> ValidateProperty(string propertyName)
		{
			if (propertyName != nameof(ArchiveDate))
				yield break;
			// An unset archive date (LocalDateTime.MinIsoValue) or a missing zone is not reported
			// as an error.
			if (!IsArchive || ArchiveDate == LocalDateTime.MinIsoValue || timeZone is null)
				yield break;
			// If the local time cannot be mapped strictly into the zone, its message becomes the
			// error and the clock check is skipped.
			if (!ArchiveDate.TryInZoneStrictly(timeZone, out var zonedDateTime, out string errorMessage))
			{
				yield return new ValidationError(errorMessage);
				yield break;
			}

			// Both sides are instants, so the comparison does not depend on the zone's offset.
			if (zonedDateTime.ToInstant() < clock.GetCurrentInstant())
				yield return new ValidationError("Archive date must be greater than the current moment");
		}

		protected override async Task Save()
		{
			bool isSaved = IsArchive
				? await repository.Publish(packIds, ArchiveDate, timeZone)
				: await repository.Publish(packIds, null, timeZone);
			OnSave(isSaved);
		}
	}
}
