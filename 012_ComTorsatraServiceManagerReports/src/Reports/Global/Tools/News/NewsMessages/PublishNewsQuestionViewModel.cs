/*
 * Backs the publish dialog for selected news items. Init receives the ids, an optional archive
 * date and a time offset, and Save sends them through NewsRepository.PublishNews. The archive date
 * counts only while IsArchiveChecked is true, both when saving and when validating; unchecked,
 * only the ids are sent. Init must run before Save, because Save reads the ids and offset that
 * Init stores.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Validation;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using Com.Torsatra.ServiceManager.Utils;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.News.NewsMessages
{
    internal class PublishNewsQuestionViewModel : AsyncSaveViewModel
    {
        private readonly NewsRepository repository;

        /// <summary>
        /// Offset of the time zone the archive date is entered in. It goes into the publish
        /// arguments and shifts UTC now during validation.
        /// </summary>
        private TimeSpan offset;

        DateTime archiveDate;
        bool isArchiveChecked;
        string offsetString;

        int selectedCount;

        IReadOnlyList<BLBaseGUID> selectedIds;


        public PublishNewsQuestionViewModel(NewsRepository repository)
        {
            this.repository = repository;
        }

        public void Init(IReadOnlyList<BLBaseGUID> selectedIds, DateTime? archiveDate, TimeSpan offset)
        {
            this.selectedIds = selectedIds;
            this.offset = offset;

            SelectedCount = selectedIds.Count;
            OffsetString = TimeZoneManager.FormatOffset(offset);

            if (archiveDate != null)
            {
                IsArchiveChecked = true;
                ArchiveDate = archiveDate.Value;
            }
            else
            {
                IsArchiveChecked = false;
                DateTime utcNow = TimeZoneManager.Instance.GetUtcNow();
                // With no archive date given, the picker still gets a value derived from the
                // current UTC time through ExtentsToDays, while the box stays unchecked.
                ArchiveDate = utcNow.ExtentsToDays();
            }
        }


        public bool IsArchiveChecked
        {
            get { return isArchiveChecked; }
            set { SetPropertyValue(ref isArchiveChecked, value); }
        }

        public DateTime ArchiveDate
        {
            get { return archiveDate; }
            set { SetPropertyValue(ref archiveDate, value); }
        }

        public string OffsetString
        {
            get { return offsetString; }
            set { SetPropertyValue(ref offsetString, value); }
        }

        public int SelectedCount
        {
            get { return selectedCount; }
            set { SetPropertyValue(ref selectedCount, value); }
        }


        protected override async Task Save()
        {
            BLPublishNewsArgs publishNewsArgs;

            if (IsArchiveChecked)
                publishNewsArgs = new BLPublishNewsArgs(selectedIds, ArchiveDate.ExtendsToSecondsAndMilliseconds(), offset);
            else
                publishNewsArgs = new BLPublishNewsArgs(selectedIds);

            var publishResult = await repository.PublishNews(publishNewsArgs);

            // The dialog's save result follows IsLoaded of the publish result.
            OnSave(publishResult.IsLoaded);
        }

        protected override IEnumerable<ValidationError> ValidateProperty(string propertyName)
        {
            if (propertyName == nameof(ArchiveDate) && IsArchiveChecked)
            {
                // Compares against UTC now moved by the offset. For example, with a +3 hour offset
                // at 10:00 UTC, 12:00 fails and 14:00 passes.
                if (ArchiveDate < DateTime.UtcNow + offset)
                    yield return new ValidationError("Archive date must be greater than the current moment");
            }
        }
    }
}
